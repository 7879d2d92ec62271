/*
 * Gathers the profile write packets for one profile. It scans this assembly for types whose full
 * name starts with the ProfileSet prefix in the Requesting namespace, creates each through its
 * (Profile, int) constructor and appends it to Packets. Packet order follows Assembly.GetTypes,
 * which sets no fixed order.
 */
using System;
using System.Reflection;
using FM5XXXConfigurator.Common;
using Jalterex.Logging;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class SetProfileDataInvoker
    {
        IRequestPacket[] _packets;
        /// <summary>
        /// Errors go to the logger named "GpsSerialPort".
        /// </summary>
        private ILog _log = LogManager.GetLogger("GpsSerialPort");
        public SetProfileDataInvoker(Profile profile, int profileNumber)
        {
            _packets = new IRequestPacket[0];
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                foreach (Type type in assembly.GetTypes())
                {
                    // Any type matching this prefix is built, so a class named this way must take
                    // (Profile, int) and implement IRequestPacket.
                    if (type.FullName.StartsWith("FM5XXXConfigurator.Protocol.Requesting.ProfileSet"))
                    {
                        ConstructorInfo constructorInfo =
                            type.GetConstructor(new System.Type[] { typeof(Profile), typeof(int) });
                        // A missing constructor or a failing constructor throws here. The catch
                        // then logs the failure and passes it on to the caller.
                        IRequestPacket packet = (IRequestPacket)constructorInfo.Invoke(new object[] { profile, profileNumber });
                        // Grows the array by one per packet. It starts empty, so a scan with no
                        // matches leaves Packets empty.
                        Array.Resize<IRequestPacket>(ref _packets, _packets.Length + 1);
                        _packets[_packets.Length - 1] = packet;
                    }
                }
            }
            catch (Exception e)
            {
                // The failure is always logged, then passed on.
                _log.ErrorFormat("SetProfileDataInvoker(): {0}", e);
                throw;
            }            
        }

        public IRequestPacket[] Packets
        {
            get
            {
                return _packets;
            }
        }

    }
}
