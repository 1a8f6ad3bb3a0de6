/*
 * Sets up a handler that logs each module property change and prints the changed property's
 * decimal value as a float, while Run only prints a fixed line.
 */
using System;
using System.Threading;
using System.Globalization;
using EasyIoT.Engine;
using EasyIoT.Server;
using EasyIoT.Plugin;
using EasyIoT.IoT;
using EasyIoT.Integration;
using EasyIoT.Model;
using EasyIoT.Script;
using EasyIoT.Automation;

namespace EasyIoT.Automation
{
    public class ScriptingInstance : ProgramBase
    {
        #region EIOTProgramInterface

        public void Setup()
        {
			// Invariant culture makes the concatenated float text use a period decimal separator
			// whatever the host locale is.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			
			EventHelper.ModuleChangedHandler(delegate (object o, GenericDriver.Module m, GenericDriver.DriverPropertyChangedData p)
			{
				System.Console.WriteLine(m.Address + " in program id " + Program.ProgramId.ToString() + " driver " + m.Domain + " address " + m.Address + " property " + p.Property + " value " + p.Value);			
				
				// Looks up the stored property by domain, address and property name to get its
				// DecimalValue for the float printout below.
				var modParam = ModuleHelper.GetProperty(m.Domain, m.Address, p.Property);
				
				System.Console.WriteLine("Float value: " + (float)modParam.DecimalValue);
				return true;
			});
			
            return;
        }

		public void Run()
		{
			System.Console.WriteLine("test x3");
			return;
		}


        #endregion
    }
}
