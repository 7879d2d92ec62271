/*
 * Maps integer codes 0x01 to 0x11 to named Spanish regions, with 0x00 meaning no information is
 * available.
 */
namespace Jalterex.TachoData
{
    public enum Region : int
    {
        /// <summary>
        /// Zero is also the default value of any uninitialized Region.
        /// </summary>
        Noinformationavailable = 0x00,
        Andalucía = 0x01,
        Aragón = 0x02,
        Asturias = 0x03,
        Cantabria = 0x04,
        Cataluña = 0x05,
        CastillaLeon = 0x06,
        CastillaLaMancha = 0x07,
        Valencia = 0x08,
        Extremadura = 0x09,
        Galicia = 0x0A,
        Baleares = 0x0B,
        Canarias = 0x0C,
        LaRioja = 0x0D,
        Madrid = 0x0E,
        Murcia = 0x0F,
        Navarra = 0x10,
        PaísVasco = 0x11
    }
}
