// Stand-in for the MTP library MediaDevices (not served; the handheld is a device). The handheld is a folder
// on this machine named by the environment setting MEDIADEVICES_DEVICE (e.g. /tmp/LT-C9070): the folder's
// name is the device's FriendlyName and device paths such as \内部存储设备\prirora\assets\asset.lt are
// paths under that folder. Without the setting, or when the folder is missing, no device is connected.
using System;
using System.Collections.Generic;
using System.IO;

namespace MediaDevices
{
    public class MediaDevice : IDisposable
    {
        public const string Setting = "MEDIADEVICES_DEVICE";

        private readonly string root;

        private MediaDevice(string root)
        {
            this.root = root;
            FriendlyName = new DirectoryInfo(root).Name;
        }

        public string FriendlyName { get; private set; }

        public bool IsConnected { get; private set; }

        public static IEnumerable<MediaDevice> GetDevices()
        {
            List<MediaDevice> devices = new List<MediaDevice>();
            string root = Environment.GetEnvironmentVariable(Setting);
            if (!string.IsNullOrEmpty(root) && Directory.Exists(root))
                devices.Add(new MediaDevice(root.TrimEnd('/', '\\')));
            return devices;
        }

        public void Connect()
        {
            if (!Directory.Exists(root))
                throw new IOException("Device " + FriendlyName + " is not connected");
            IsConnected = true;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        public void DeleteFile(string path)
        {
            string file = DevicePath(path);
            if (!File.Exists(file))
                throw new FileNotFoundException("File not found on the device", path);
            File.Delete(file);
        }

        public void UploadFile(string source, string destination)
        {
            string file = DevicePath(destination);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Copy(source, file, false);
        }

        public void DownloadFile(string source, string destination)
        {
            string file = DevicePath(source);
            if (!File.Exists(file))
                throw new FileNotFoundException("File not found on the device", source);
            File.Copy(file, destination, true);
        }

        public void Dispose()
        {
            Disconnect();
        }

        private string DevicePath(string path)
        {
            if (!IsConnected)
                throw new InvalidOperationException("Device " + FriendlyName + " is not connected");
            string relative = path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar)
                .TrimStart(Path.DirectorySeparatorChar);
            return Path.Combine(root, relative);
        }
    }
}
