/*
 * Provides CIW versions of the serial interface wrapper's data classes. Each one derives from its
 * serial counterpart and has a copy constructor that turns a serial object into the CIW type, with
 * DataCopy.Fields doing the copying by reflection.
 */
using System.Reflection;

namespace SolvoTra.CommunicationInterfaceWrapper
{
    /// <summary>
    /// The data classes of the CIW interface: the same fields as the serial interface wrapper's
    /// classes, which they extend, so one object can be handed to either backend.
    /// </summary>
    internal static class DataCopy
    {
        /// <summary>
        /// At every call here T is the serial base type, so only fields visible on it are copied:
        /// public fields, both instance and static. Properties and non-public fields keep their
        /// defaults in the target.
        /// </summary>
        public static void Fields<T>(T source, T target)
        {
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                field.SetValue(target, field.GetValue(source));
            }
        }
    }

    public class Master_info : SerialInterfaceWrapper.Master_info
    {
        public Master_info() { }
        public Master_info(SerialInterfaceWrapper.Master_info o) { DataCopy.Fields(o, this); }
    }

    /// <summary>
    /// Unlike the other classes this one has no copy constructor, only the default one.
    /// </summary>
    public class Advanced_communication_settings : SerialInterfaceWrapper.Advanced_communication_settings
    {
    }

    public class IOLink_configuration : SerialInterfaceWrapper.IOLink_configuration
    {
        public IOLink_configuration() { }
        public IOLink_configuration(SerialInterfaceWrapper.IOLink_configuration o) { DataCopy.Fields(o, this); }
    }

    public class Complete_device_info : SerialInterfaceWrapper.Complete_device_info
    {
        public Complete_device_info() { }
        public Complete_device_info(SerialInterfaceWrapper.Complete_device_info o) { DataCopy.Fields(o, this); }
    }

    public class Process_data_configuration : SerialInterfaceWrapper.Process_data_configuration
    {
        public Process_data_configuration() { }
        public Process_data_configuration(SerialInterfaceWrapper.Process_data_configuration o) { DataCopy.Fields(o, this); }
    }

    public class Event : SerialInterfaceWrapper.Event
    {
        public Event() { }
        public Event(SerialInterfaceWrapper.Event o) { DataCopy.Fields(o, this); }
    }
}
