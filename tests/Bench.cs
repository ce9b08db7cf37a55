using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppLibs.Devices;
using AppLibs.Host;
using DallaRia;
using DallaRia.com;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Does the host's part once for all tests, as the start program does.</summary>
    public static class Bench
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string PlanFile = Path.Combine(Dir, "config", "测试#常温#YZH16B.xlsx");
        static bool started;

        public static void Start()
        {
            if (started) return;
            var log = new FileLog(Path.Combine(Dir, "bundle.log"));
            var host = new StandInHost().Add(log).Add(new StandInDeviceHost(Path.Combine(Dir, "devices.txt"), log));
            Assert.True(new Bundle().Start(host, new StandInBundle(Dir)));
            started = true;
        }

        /// <summary>The shipped plan, loaded for product YZH16B, project 常温 and a new serial.</summary>
        public static MainBelleno Plan()
        {
            Start();
            var b = new MainBelleno { Product = "YZH16B", TestProject = "常温", Serial = "S" + DateTime.Now.Ticks, SystemChofSerial = "1" };
            Assert.True(b.LoadConfigFile(PlanFile));
            return b;
        }

        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A window's private field: a control, the run's task.</summary>
        public static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        /// <summary>Calls a window's private event handler, as its control would.</summary>
        public static void Handle(Form form, string handler, EventArgs e)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, e });
        }

        /// <summary>Runs the action, closing every window it opens (message boxes included).</summary>
        public static void ClosingDialogs(Action action)
        {
            var open = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Except(open).ToList()) f.Close(); };
                timer.Start();
                action();
            }
        }

        /// <summary>Runs the plan's item on 通道1 at the first point, closing any message box; returns its record rows.</summary>
        public static List<string[]> RunItem(MainBelleno b, string item, out bool ok)
        {
            var rows = new List<string[]>();
            b.AddTestTableCell += (serial, name, ch, lower, upper, val, result) => rows.Add(new[] { name, lower, upper, val, result });
            TestNode node = b.TestNodes.First(n => n.Name == item && n.Channel == "通道1");
            node.CenterFreq = 2210;
            node.PointIndex = 0;
            node.PointTotal = 3;
            bool passed = false;
            ClosingDialogs(() => passed = node.TestModel.Start(node, new List<TestNode> { node }));
            ok = passed;
            return rows;
        }
    }
}
