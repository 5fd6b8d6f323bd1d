/*
 * Pairs a sensor's integer Id with its Name as a small value type.
 */
namespace Agro
{
    public struct SensorAtributs
    {
        public SensorAtributs(int inpId, string inpMame)
        {
            Id = inpId;
            Name = inpMame;
        }
        
        public int Id;
        public string Name;
    }
}
