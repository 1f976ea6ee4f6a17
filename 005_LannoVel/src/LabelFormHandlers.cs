using System.Drawing;

namespace LannoVel
{
    // The events LabelForm raises towards mainForm (status bar text and toolbar buttons).
    public delegate void ShowMousePositionHandler(PointF p);
    public delegate void ShowChildFormMessageHandler(string str);
    public delegate void SetDatabasetoolStripButtonHandler(bool enable);
    public delegate void SetUndotoolStripButtonHandler(bool enable);
    public delegate void SetRedotoolStripButtonHandler(bool enable);
    public delegate void SetCutCopytoolStripButtonHandler(bool enable);
    public delegate void SetPastetoolStripButtonHandler(bool enable);
    public delegate void SetSavetoolStripButtonHandler(bool enable);
}
