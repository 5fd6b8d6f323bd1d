/*
 * Holds the server connection settings and the answer timeout. Validate turns a timeout given in
 * seconds into milliseconds (45 becomes 45000) and replaces any value below 30 with 900000.
 */
using SrvKernel = RALRIRO.SrvKernel;

namespace RALRIRO.TDataMngrLib
{
	public struct Settings
	{
		private const int DEFAULT_SRV_ANSWER_TIMEOUT = 900000;

		public SrvConnectionSettings SrvConnection;
		public int SrvAnswerTimeout;

		public void Validate()
		{
			if (SrvAnswerTimeout < 30)
			{
				SrvAnswerTimeout = DEFAULT_SRV_ANSWER_TIMEOUT;
			}
			else
			{
				SrvAnswerTimeout *= 1000;
			}
		}
	}
}
