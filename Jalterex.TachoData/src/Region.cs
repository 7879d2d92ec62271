namespace Jalterex.TachoData
{
    /// <summary>
    /// Values are the single-byte codes read from tachograph records, so 0x00 through 0x11 must
    /// stay unchanged; renaming members is harmless but renumbering breaks decoding.
    /// </summary>
    public enum Region : int
    {
        /// <summary>
        /// Zero means no region was recorded.
        /// </summary>
        Noinformationavailable = (int)(0x00),
        Andalucía = (int)(0x01),
        Aragón = (int)(0x02),
        Asturias = (int)(0x03),
        Cantabria = (int)(0x04),
        Cataluña = (int)(0x05),
        CastillaLeon = (int)(0x06),
        CastillaLaMancha = (int)(0x07),
        Valencia = (int)(0x08),
        Extremadura = (int)(0x09),
        Galicia = (int)(0x0A),
        Baleares = (int)(0x0B),
        Canarias = (int)(0x0C),
        LaRioja = (int)(0x0D),
        Madrid = (int)(0x0E),
        Murcia = (int)(0x0F),
        Navarra = (int)(0x10),
        PaísVasco = (int)(0x11)
    }
}
