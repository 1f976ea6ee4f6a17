using System;

namespace LannoVel
{
    /// <summary>
    /// The LabelObject members the image-text import (LabelForm.8 startWorkLoop) sets that the class
    /// does not hold. Where a field of the class holds the same thing the member forwards to it;
    /// the rest are not serialized, so a label file keeps LabelObject's field layout.
    /// </summary>
    public partial class LabelObject
    {
        public string fontName
        {
            get { return textfont; }
            set { textfont = value; }
        }

        public float fontSize
        {
            get { return fontsize; }
            set { fontsize = value; }
        }

        public float width
        {
            get { return textwidth; }
            set { textwidth = value; }
        }

        public TextAlignment textAlign
        {
            get { return (TextAlignment)texttextalign; }
            set { texttextalign = (int)value; }
        }

        /// <summary>Font size for bold italic (style 3).</summary>
        [NonSerialized]
        public float fontSize3;

        /// <summary>The recognised text.</summary>
        [NonSerialized]
        public string text;

        [NonSerialized]
        public float height;

        /// <summary>The text as the recognition reply formats it.</summary>
        [NonSerialized]
        public string DISPALYFORMAT;

        /// <summary>0 for text.</summary>
        [NonSerialized]
        public int dataType;

        /// <summary>The design window the object was made in.</summary>
        [NonSerialized]
        public LabelForm Owner;
    }
}
