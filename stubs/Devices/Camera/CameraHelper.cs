// Stand-in for the camera behind CameraHelper (a device that is not here). DLLRFIDHelper.Camera records
// for a few seconds when a tag is first read: StartRecord/StopRecord keep the times of the recording.
using System;

namespace cyriZa.Common
{
    public class CameraHelper
    {
        public bool IsRecording { get; private set; }
        public DateTime RecordStart { get; private set; }
        public DateTime RecordEnd { get; private set; }

        public void StartRecord()
        {
            RecordStart = DateTime.Now;
            IsRecording = true;
        }

        public void StopRecord()
        {
            RecordEnd = DateTime.Now;
            IsRecording = false;
        }
    }
}
