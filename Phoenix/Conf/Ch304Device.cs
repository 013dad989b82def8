/*
 * Holds the strings that describe one device, such as port name, description, PnP ID, paths,
 * parent and instance, and has no behavior.
 */
using System.Management;

namespace Phoenix.Conf
{
    public class Ch304Device
    {
        public string Portname;
        public string Description;
        public string PNPDeviceID;
        public string ChipPath;
        public string Father;
        public string Instance;
        public string[] PathFiels;
    }
}
