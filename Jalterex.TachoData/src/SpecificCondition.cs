/*
 * Integer codes for specific conditions, with out-of-scope split into separate begin and end
 * values.
 */
namespace Jalterex.TachoData
{
    public enum SpecificCondition : int
    {
        RFU = 0x00,
        OutOfScope_Begin = 0x01,
        OutOfScope_End = 0x02,
        Ferry_TrainCrossing = 0x03
    }
}
