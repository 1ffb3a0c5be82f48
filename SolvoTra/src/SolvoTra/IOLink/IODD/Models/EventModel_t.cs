/*
 * Holds one event entry as seven display strings, set by the constructor and changeable through
 * public setters; no parsing or formatting happens here, so callers pass text that is ready to
 * show.
 */
using System;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// One received event as the events list shows it.
    /// </summary>
    [Serializable]
    public sealed class EventModel_t
    {
        public string Time { get; set; }
        public string Code { get; set; }
        public string Mode { get; set; }
        public string Type { get; set; }
        public string Source { get; set; }
        public string Instance { get; set; }
        public string Name { get; set; }

        public EventModel_t(string time, string code, string mode, string type, string source, string instance, string name)
        {
            Time = time;
            Code = code;
            Mode = mode;
            Type = type;
            Source = source;
            Instance = instance;
            Name = name;
        }
    }
}
