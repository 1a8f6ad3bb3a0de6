// Stand-in for the server that loads the script, and for its start.
using System.Collections.Generic;
using static EasyIoT.Script.GenericDriver;

namespace EasyIoT.Engine { }
namespace EasyIoT.Server { }
namespace EasyIoT.Plugin { }
namespace EasyIoT.IoT { }
namespace EasyIoT.Integration { }
namespace EasyIoT.Model { }

namespace EasyIoT.Script
{
	public class ProgramBase
	{
		public class ProgramInfo
		{
			public int ProgramId;
		}
		public ProgramInfo Program = new();
	}

	public class GenericDriver
	{
		public delegate bool ModuleChanged(object o, Module m, DriverPropertyChangedData p);
		public class Module
		{
			public string Domain, Address;
		}
		public class DriverPropertyChangedData
		{
			public string Property, Value;
			public decimal DecimalValue => decimal.Parse(Value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public static class EventHelper
	{
		public static ModuleChanged Handlers;
		public static void ModuleChangedHandler(ModuleChanged handler)
		{
			Handlers += handler;
		}
	}

	public static class ModuleHelper
	{
		public static Dictionary<(string, string, string), DriverPropertyChangedData> Store = new();
		public static DriverPropertyChangedData GetProperty(string domain, string address, string property)
		{
			return Store[(domain, address, property)];
		}
	}

	static class Host
	{
		static void Main(string[] args)
		{
			var script = new EasyIoT.Automation.ScriptingInstance();
			script.Program.ProgramId = int.Parse(args[0]);
			script.Setup();
			for (string line; (line = System.Console.ReadLine()) != null;)
			{
				var f = line.Split(' ');
				var p = new DriverPropertyChangedData { Property = f[2], Value = f[3] };
				ModuleHelper.Store[(f[0], f[1], f[2])] = p;
				EventHelper.Handlers(null, new Module { Domain = f[0], Address = f[1] }, p);
			}
			script.Run();
		}
	}
}
