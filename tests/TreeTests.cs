/*
 * Drives FrmMain's item tree through reflection. It shows a hand-built plan with the private
 * ShowBelleno, reads the private advTree1 field, ticks nodes and invokes private menu handlers.
 * After each step it checks every TestNode's IsSelected flag. With two channels the tree's top
 * level holds channel nodes, and with one channel the items themselves.
 */
using System;
using System.Linq;
using System.Reflection;
using DallaRia;
using DallaRia.com;
using DevComponents.AdvTree;
using Xunit;

namespace Tests
{
    /// <summary>Item selection through FrmMain's own tree code (its handlers are private).</summary>
    public class TreeTests
    {
        /// <summary>
        /// Private instance members, as every lookup below needs.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static MainBelleno Plan(params string[] channels)
        {
            var belleno = new MainBelleno();
            foreach (string ch in channels)
                foreach (string name in new[] { "电压及电流", "谐波抑制" })
                    belleno.TestNodes.Add(new TestNode { Channel = ch, Name = name, IsSelected = true });
            return belleno;
        }

        static AdvTree Show(FrmMain form, MainBelleno belleno)
        {
            Bench.Start();
            // The plan reaches the form wrapped in a FileNode, as ShowBelleno takes it.
            typeof(FrmMain).GetMethod("ShowBelleno", Private).Invoke(form, new object[] { new FileNode { Belleno = belleno } });
            return (AdvTree)typeof(FrmMain).GetField("advTree1", Private).GetValue(form);
        }

        static void Click(FrmMain form, string handler)
        {
            // Handlers get a null sender and empty arguments.
            typeof(FrmMain).GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void TickingAChannelOrAllSelectsTheItems()
        {
            var belleno = Plan("通道1", "通道2");
            using (var form = new FrmMain())
            {
                AdvTree tree = Show(form, belleno);
                Assert.Equal(new[] { "通道1", "通道2" }, tree.Nodes.Cast<Node>().Select(n => n.Text));

                // Unticking channel 1 deselects both its items and unticks its child nodes, while
                // channel 2's items stay selected.
                tree.Nodes[0].Checked = false;
                Assert.Equal(new[] { false, false, true, true }, belleno.TestNodes.Select(x => x.IsSelected));
                Assert.False(tree.Nodes[0].Nodes[1].Checked);

                Click(form, "tsmSelectAll_Click");
                Assert.All(belleno.TestNodes, x => Assert.True(x.IsSelected));
                Click(form, "tsmUnSelecteAll_Click");
                Assert.All(belleno.TestNodes, x => Assert.False(x.IsSelected));
            }
        }

        [Fact]
        public void OneChannelShowsItsItemsAtTheTop()
        {
            var belleno = Plan("通道1");
            using (var form = new FrmMain())
            {
                AdvTree tree = Show(form, belleno);
                Assert.Equal(new[] { "电压及电流", "谐波抑制" }, tree.Nodes.Cast<Node>().Select(n => n.Text));

                // With one channel, top-level node 1 is 谐波抑制, so only that item turns false.
                tree.Nodes[1].Checked = false;
                Assert.Equal(new[] { true, false }, belleno.TestNodes.Select(x => x.IsSelected));
            }
        }
    }
}
