// Screens FrmMain opens that are not written yet (each comes with its own issue). Each class here only
// lets FrmMain build: an empty MDI child with the screen's name and caption. Whoever writes one of these
// screens removes its class from this file.
using DevComponents.DotNetBar;
