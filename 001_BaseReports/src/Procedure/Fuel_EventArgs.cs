/*
 * Carries an integer id and a FuelOne.Summary as event data; both are set once in the constructor
 * and only read afterwards.
 */
using System;

namespace BaseReports.Procedure
{	
	public class Fuel_EventArgs : EventArgs
	{
		private int _id;
		private FuelOne.Summary _summary;
		
		public Fuel_EventArgs(int id, FuelOne.Summary summary)
		{
			this._id = id;
			this._summary = summary;
		}
		
		public int Id
		{
			get{ return _id; }
		}
		
		public FuelOne.Summary Summary
		{
			get{ return _summary; }
		}
	}
}
