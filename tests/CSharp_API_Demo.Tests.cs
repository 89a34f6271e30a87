/*
 * Tests of the window's jobs, through the real form with the Exchange.dll stand-in from stubs/
 * loaded. Each test writes the server's state file into a temporary folder and lets the form's
 * own timer tick by pumping its messages.
 */
using NUnit.Framework;

namespace CSharp_API_Demo.Tests
{
	[TestFixture]
	public class CSharp_API_DemoTests
	{
		/// <summary>
		/// Each test gets its own temporary folder, deleted recursively in TearDown, so no state
		/// file is shared between tests.
		/// </summary>
		private string folder;
		private string state;
		private CSharp_API_Demo form;

		[SetUp]
		public void SetUp()
		{
			folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
			System.IO.Directory.CreateDirectory(folder);
			state = System.IO.Path.Combine(folder, "server.txt");
			// The state file is written before the form is built, so the form's first timer ticks
			// already find values.
			System.Environment.SetEnvironmentVariable("EXCHANGE_SERVER", state);
			// Baseline values: channel n holds "n.n", the sensors hold 0.7 and 0.8, and every port
			// is 0. The later tests compare against these.
			Write("Channel1=1.1", "Channel2=2.2", "Channel3=3.3", "Channel4=4.4", "Channel5=5.5", "Channel6=6.6",
				"Sensor1=0.7", "Sensor2=0.8", "Port1=0", "Port2=0", "Port3=0", "Port4=0", "Port5=0", "Port6=0");
			form = new CSharp_API_Demo();
			form.Show();
		}

		[TearDown]
		public void TearDown()
		{
			// The form is disposed first, then the variable is cleared and the folder removed.
			form.Dispose();
			System.Environment.SetEnvironmentVariable("EXCHANGE_SERVER", null);
			System.IO.Directory.Delete(folder, true);
		}

		private void Write(params string[] lines)
		{
			// WriteAllLines replaces the whole file, so any key left out, such as the Channel
			// lines in the port test, is gone from the server state afterwards.
			System.IO.File.WriteAllLines(state, lines);
		}

		// Pumps the form's messages long enough for several 10 ms timer ticks.
		private static void Ticks()
		{
			// 150 ms at a 10 ms interval allows roughly fifteen ticks, and Sleep(5) keeps the loop
			// from spinning flat out.
			System.DateTime end = System.DateTime.Now.AddMilliseconds(150);
			while(System.DateTime.Now < end)
			{
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
		}

		private System.Windows.Forms.Control Box(string name)
		{
			// Looks a control up by name among the form's direct children, giving null if there is
			// none.
			return form.Controls[name];
		}

		[Test]
		public void FormStartsWithItsControls()
		{
			Assert.AreEqual("CSharp_API_Demo for Caliper2PC", form.Text);
			foreach(string name in new string[] { "tbxP", "tbxTasterP", "cmdOn", "cmdOff" })
			{
				for(int n = 1; n <= 6; n++)
				{
					Assert.IsNotNull(Box(name + n), name + n);
				}
			}
			Assert.IsNotNull(Box("tbxSensor1"));
			Assert.IsNotNull(Box("tbxSensor2"));
			Assert.IsNotNull(Box("cmdOK"));
		}

		[Test]
		public void TickShowsChannelsAndSensors()
		{
			Ticks();
			for(int n = 1; n <= 6; n++)
			{
				// Channel n was written as "n.n", so Channel3=3.3 shows as "3.3".
				Assert.AreEqual(n + "." + n, Box("tbxP" + n).Text, "P" + n);
			}
			Assert.AreEqual("0.7", Box("tbxSensor1").Text);
			Assert.AreEqual("0.8", Box("tbxSensor2").Text);
		}

		[Test]
		public void TickShowsPortsInSwitchBoxes()
		{
			Write("Port1=11", "Port2=12", "Port3=13", "Port4=14", "Port5=15", "Port6=16");
			Ticks();
			for(int n = 1; n <= 6; n++)
			{
				// Port n was rewritten to 10+n, so Port4=14 shows as "14".
				Assert.AreEqual((10 + n).ToString(), Box("tbxTasterP" + n).Text, "Switch " + n);
			}
		}

		[Test]
		public void NoServerShowsNoServerAndKeepsTicking()
		{
			// With the state file gone, each reading box shows "No Server!" while the switch box
			// keeps "0".
			System.IO.File.Delete(state);
			Ticks();
			foreach(string name in new string[] { "tbxP1", "tbxP2", "tbxP3", "tbxP4", "tbxP5", "tbxP6", "tbxSensor1", "tbxSensor2" })
			{
				Assert.AreEqual("No Server!", Box(name).Text, name);
			}
			Assert.AreEqual("0", Box("tbxTasterP1").Text);
			// Even with no server path at all the form keeps ticking, and once the path and a
			// one-line file are back, the new Channel1 value appears.
			System.Environment.SetEnvironmentVariable("EXCHANGE_SERVER", null);
			Ticks();
			Assert.AreEqual("No Server!", Box("tbxSensor2").Text);
			System.Environment.SetEnvironmentVariable("EXCHANGE_SERVER", state);
			Write("Channel1=9.9");
			Ticks();
			Assert.AreEqual("9.9", Box("tbxP1").Text);
		}

		[Test]
		public void OnAndOffButtonsSetTheirOwnPort()
		{
			for(int n = 1; n <= 6; n++)
			{
				((System.Windows.Forms.Button)Box("cmdOn" + n)).PerformClick();
				for(int other = 1; other <= 6; other++)
				{
					// Only the clicked port becomes 1, and this is checked in the file before any
					// tick. For example, after ON 3 the file holds Port3=1 and the other five
					// ports at 0.
					string expected = "Port" + other + "=" + (other == n ? 1 : 0);
					Assert.Contains(expected, System.IO.File.ReadAllLines(state), "after ON " + n);
				}
				Ticks();
				Assert.AreEqual("1", Box("tbxTasterP" + n).Text);
				((System.Windows.Forms.Button)Box("cmdOff" + n)).PerformClick();
				Assert.Contains("Port" + n + "=0", System.IO.File.ReadAllLines(state), "after OFF " + n);
				Ticks();
				Assert.AreEqual("0", Box("tbxTasterP" + n).Text);
			}
		}

		[Test]
		public void OkClosesTheForm()
		{
			((System.Windows.Forms.Button)Box("cmdOK")).PerformClick();
			// The OK click disposes the form at once, so no message pumping is needed.
			Assert.IsTrue(form.IsDisposed);
		}
	}
}
