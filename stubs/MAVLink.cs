// Stand-in for the host's MAVLink link and for the vehicle behind it (a device): MAVLink's parameter
// types, the link's view of the vehicle, and a simulated vehicle that holds the parameters of a
// .params file and answers the link's requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

public class MAVLink
{
    public enum MAV_PARAM_TYPE : byte
    {
        UINT8 = 1,
        INT8 = 2,
        UINT16 = 3,
        INT16 = 4,
        UINT32 = 5,
        INT32 = 6,
        UINT64 = 7,
        INT64 = 8,
        REAL32 = 9,
        REAL64 = 10
    }
}

namespace gdGCS
{
    public class MAVLinkParam
    {
        public MAVLinkParam(string name, double value, MAVLink.MAV_PARAM_TYPE type)
        {
            this.Name = name;
            this.Value = value;
            this.Type = type;
        }

        public string Name { get; }

        public double Value { get; }

        public MAVLink.MAV_PARAM_TYPE Type { get; }
    }

    public class MAVLinkParamList : List<MAVLinkParam>
    {
        public MAVLinkParam this[string name] => this.Find(p => p.Name == name);

        public static explicit operator Dictionary<string, double>(MAVLinkParamList list)
        {
            return list.ToDictionary(p => p.Name, p => p.Value);
        }
    }

    /// <summary>
    /// What the link has received from the vehicle.
    /// </summary>
    public class MAVState
    {
        public byte sysid;
        public byte compid;
        public ushort params_count;
        public Dictionary<string, MAVLink.MAV_PARAM_TYPE> param_types = new Dictionary<string, MAVLink.MAV_PARAM_TYPE>();
        public MAVLinkParamList param = new MAVLinkParamList();
    }

    public class MAVLinkInterface
    {
        /// <summary>
        /// Parameters that the vehicle has sent and the link has not read yet.
        /// </summary>
        private readonly Queue<MAVLinkParam> incoming = new Queue<MAVLinkParam>();

        public MAVState MAV { get; } = new MAVState();

        /// <summary>
        /// The vehicle at the other end; null while not connected.
        /// </summary>
        public SimulatedVehicle Vehicle { get; set; }

        public void RequestParamList()
        {
            List<MAVLinkParam> all = this.Vehicle.Parameters;
            lock (this.incoming)
            {
                all.ForEach(this.incoming.Enqueue);
            }
            this.MAV.params_count = (ushort)all.Count;
        }

        public void RequestParam(string name)
        {
            MAVLinkParam param = this.Vehicle.Parameters.Find(p => p.Name == name);
            lock (this.incoming)
            {
                if (param != null)
                {
                    this.incoming.Enqueue(param);
                }
            }
        }

        /// <summary>
        /// Takes one parameter that the vehicle has sent, if any, into MAV.
        /// </summary>
        public void ReadPacket()
        {
            MAVLinkParam param;
            lock (this.incoming)
            {
                if (this.incoming.Count == 0)
                {
                    return;
                }
                param = this.incoming.Dequeue();
            }
            this.Receive(param);
        }

        public void setParam(string name, double value, bool force)
        {
            MAVLinkParam answer = this.Vehicle.Set(name, value);
            if (answer != null)
            {
                this.Receive(answer);
            }
        }

        private void Receive(MAVLinkParam param)
        {
            this.MAV.sysid = this.Vehicle.SysId;
            this.MAV.compid = this.Vehicle.CompId;
            this.MAV.param_types[param.Name] = param.Type;
            int index = this.MAV.param.FindIndex(p => p.Name == param.Name);
            if (index < 0)
            {
                this.MAV.param.Add(param);
            }
            else
            {
                this.MAV.param[index] = param;
            }
        }
    }

    /// <summary>
    /// A vehicle with the parameters of a .params file ("sysid TAB compid TAB name TAB value TAB type").
    /// </summary>
    public class SimulatedVehicle
    {
        private readonly List<MAVLinkParam> parameters = new List<MAVLinkParam>();

        public byte SysId { get; private set; }

        public byte CompId { get; private set; }

        /// <summary>
        /// Every parameter, then _HASH_CHECK: a hash of all names and values.
        /// </summary>
        public List<MAVLinkParam> Parameters
        {
            get
            {
                lock (this.parameters)
                {
                    uint hash = 2166136261;
                    foreach (char c in string.Concat(this.parameters.Select(p => $"{p.Name}={p.Value.ToString("R", CultureInfo.InvariantCulture)};")))
                    {
                        hash = (hash ^ c) * 16777619;
                    }
                    List<MAVLinkParam> all = new List<MAVLinkParam>(this.parameters);
                    all.Add(new MAVLinkParam("_HASH_CHECK", (int)hash, MAVLink.MAV_PARAM_TYPE.INT32));
                    return all;
                }
            }
        }

        public static SimulatedVehicle Load(string path)
        {
            SimulatedVehicle vehicle = new SimulatedVehicle();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] fields = line.Split('\t');
                vehicle.SysId = byte.Parse(fields[0], CultureInfo.InvariantCulture);
                vehicle.CompId = byte.Parse(fields[1], CultureInfo.InvariantCulture);
                vehicle.parameters.Add(new MAVLinkParam(
                    fields[2],
                    double.Parse(fields[3], CultureInfo.InvariantCulture),
                    (MAVLink.MAV_PARAM_TYPE)byte.Parse(fields[4], CultureInfo.InvariantCulture)));
            }
            return vehicle;
        }

        /// <summary>
        /// Sets a parameter, whole for integer types; gives its new state, or null for a name it lacks.
        /// </summary>
        public MAVLinkParam Set(string name, double value)
        {
            lock (this.parameters)
            {
                int index = this.parameters.FindIndex(p => p.Name == name);
                if (index < 0)
                {
                    return null;
                }
                MAVLink.MAV_PARAM_TYPE type = this.parameters[index].Type;
                bool isReal = type == MAVLink.MAV_PARAM_TYPE.REAL32 || type == MAVLink.MAV_PARAM_TYPE.REAL64;
                this.parameters[index] = new MAVLinkParam(name, isReal ? value : Math.Truncate(value), type);
                return this.parameters[index];
            }
        }
    }
}
