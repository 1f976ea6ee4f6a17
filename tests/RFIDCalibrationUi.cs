using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LannoVel;
using RFIDCalibration;

namespace cyriZa.Tests
{
    /// <summary>
    /// Drives 004's Form1 under Xvfb against the printer stand-in: a fresh stand-in folder and
    /// state per test, message boxes answered (MessageBoxes: Yes to questions) and recorded, the save
    /// dialog given a file name, and the process state Form1 changes put back afterwards.
    /// </summary>
    sealed class RFIDCalibrationUi : IDisposable
    {
        public readonly string Folder;
        public readonly Form1 Form;
        public string SaveAs;

        readonly MessageBoxes boxes = new MessageBoxes(DialogResult.Yes);
        readonly Timer closer = new Timer { Interval = 50 };
        readonly string oldFolder = Environment.GetEnvironmentVariable("PRINTER_STANDIN_DIR");
        readonly string oldLanguage = CommonClass.LannoVelLanguage;

        /// <param name="state">printer.state lines the stand-in starts from (key=value).</param>
        public RFIDCalibrationUi(params string[] state)
        {
            // Lowercase: Form1 lowercases the file names it saves to.
            Folder = Path.Combine(Path.GetTempPath(), "rfidcal-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.WriteAllLines(Path.Combine(Folder, "printer.state"), state);
            Environment.SetEnvironmentVariable("PRINTER_STANDIN_DIR", Folder);
            closer.Tick += delegate { AnswerSaveDialog(); };
            closer.Start();
            Form = new Form1();
            // The save dialog lists an empty folder (the full path is typed): Mono's file dialog makes
            // thumbnails of the pictures it lists on a thread that holds a lock across Control.Invoke,
            // and closing the dialog waits for that lock, a deadlock when the two meet.
            Get<SaveFileDialog>("saveFileDialog1").InitialDirectory = Directory.CreateDirectory(Path.Combine(Folder, "empty")).FullName;
            Form.Show();
            Pump();
        }

        public List<string> Messages
        {
            get { return boxes.Messages; }
        }

        void AnswerSaveDialog()
        {
            SaveFileDialog dialog = Get<SaveFileDialog>("saveFileDialog1");
            Form dialogForm = (Form)typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            if (SaveAs != null && dialogForm != null && dialogForm.Visible)
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = SaveAs;
                SaveAs = null;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>Runs the handler a control is wired to, as its click does.</summary>
        public void Click(string handler)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });
            Pump();
        }

        /// <summary>
        /// CommonClass.GetUSBPrinters' literals (device class, registry key) are blank in the first
        /// commit, so its list is always empty: the list is given the stand-in's device as SetupAPI
        /// reports it, for the jobs that send to usbprinterslist[0].
        /// </summary>
        public static void ListTheUsbPrinter()
        {
            Guid guid = Guid.Empty;
            IntPtr info = UsbPrinterClass.SetupDiGetClassDevs(ref guid, 0, IntPtr.Zero, UsbPrinterClass.DIGCF.PRESENT | UsbPrinterClass.DIGCF.INTERFACEDEVICE);
            UsbPrinterClass.SP_DEVICE_INTERFACE_DATA iface = new UsbPrinterClass.SP_DEVICE_INTERFACE_DATA();
            iface.cbSize = Marshal.SizeOf(iface);
            UsbPrinterClass.SetupDiEnumDeviceInterfaces(info, IntPtr.Zero, ref guid, 0, ref iface);
            int size = 0;
            UsbPrinterClass.SetupDiGetDeviceInterfaceDetail(info, ref iface, IntPtr.Zero, 0, ref size, null);
            IntPtr detail = Marshal.AllocHGlobal(size);
            UsbPrinterClass.SetupDiGetDeviceInterfaceDetail(info, ref iface, detail, size, ref size, null);
            CommonClass.PrinterUSBINFO printer = new CommonClass.PrinterUSBINFO();
            printer.printerdevpath = Marshal.PtrToStringAuto(detail + 4);
            Marshal.FreeHGlobal(detail);
            UsbPrinterClass.SetupDiDestroyDeviceInfoList(info);
            CommonClass.usbprinterslist = new List<CommonClass.PrinterUSBINFO> { printer };
        }

        /// <summary>The stand-in's jobs, oldest first, as text.</summary>
        public string[] Jobs()
        {
            return Directory.GetFiles(Folder, "job-*.prn").OrderBy(f => f).Select(File.ReadAllText).ToArray();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        public void Dispose()
        {
            closer.Stop();
            closer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is Form2).ToList())
            {
                f.Close();
            }
            Form.Close();
            Environment.SetEnvironmentVariable("PRINTER_STANDIN_DIR", oldFolder);
            CommonClass.LannoVelLanguage = oldLanguage;
            CommonClass.usbprinterslist = new List<CommonClass.PrinterUSBINFO>();
            boxes.Dispose();
        }
    }
}
