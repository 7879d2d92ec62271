namespace Jalterex.TachoData
{
    public enum SpecificCondition : int
    {
        /// <summary>
        /// Zero is reserved, not a recorded condition.
        /// </summary>
        RFU = (int)(0x00),
        /// <summary>
        /// Begin and End mark a paired interval.
        /// </summary>
        OutOfScope_Begin = (int)(0x01),
        OutOfScope_End = (int)(0x02),
        Ferry_TrainCrossing = (int)(0x03)
    }
}
