/*
 * Edits one LabelObject, a line or a rectangle, in place through a modal dialog.
 * LinePropertyForm_Load copies the object's points, line width, dash style, shape, corner radius,
 * flags and colour into the controls, and saves the drawn direction as deltaX and deltaY.
 * buttonOK_Click validates and parses the text boxes. It then rebuilds the end point from the
 * start point, the entered sizes and that saved direction, writes the values back into the same
 * object and closes with DialogResult.Yes. Cancel closes with DialogResult.No and writes nothing.
 * LineRectObject must be set before the form is shown, because Load reads it without a null check.
 */
namespace LannoVel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// 直線とオブジェクトラインの属性設定フォームクラス
    /// </summary>
    public class LinePropertyForm : Form
    {
        /// <summary>
        /// The object being edited. Load reads from it and OK writes straight into it, so the
        /// caller sees the changes through its own reference.
        /// </summary>
        private LabelObject lineRectObject;

        /// <summary>
        /// startX, startY, endX and endY are a working copy of the points. Load fills them from the
        /// object, and OK recomputes endX and endY before copying all four back.
        /// </summary>
        private float startX;

        private float startY;

        private float endX;

        private float endY;

        private float lineWidth;

        private float lineLength;

        /// <summary>
        /// Signed end minus start, set only in Load. OK uses only its sign, so the edited shape
        /// keeps pointing the same way it did when the dialog opened.
        /// </summary>
        private float deltaX;

        /// <summary>
        /// Same as deltaX, for the Y axis.
        /// </summary>
        private float deltaY;

        /// <summary>
        /// rectWidth and rectHeight hold the unsigned sizes as typed; the direction comes from
        /// deltaX and deltaY.
        /// </summary>
        private float rectWidth;

        private float rectHeight;

        /// <summary>
        /// Parsed corner radius. It may be zero but not negative.
        /// </summary>
        private float cornerRadius;

        private IContainer components;

        private Button buttonCancel;

        private Button buttonOK;

        private GroupBox groupBoxStartPosition;

        private TextBox textBoxStartX;

        private Label labelStartXUnit;

        private Label labelStartX;

        private Label labelStartYUnit;

        private TextBox textBoxStartY;

        private Label labelStartY;

        private GroupBox groupBoxLine;

        private Label labelLineWidthUnit;

        private TextBox textBoxLineWidth;

        private Label labelLineWidth;

        private TextBox textBoxLineLength;

        private Label labelLineLengthUnit;

        private Label labelLineLength;

        private GroupBox groupBoxRectangle;

        private Label labelHeightUnit;

        private TextBox textBoxHeight;

        private Label labelHeight;

        private TextBox textBoxWidth;

        private Label labelWidthUnit;

        private Label labelWidth;

        private Label labelDashStyle;

        private ComboBox comboBoxDashStyle;

        private CheckBox checkBoxFill;

        private Label labelRectangleShape;

        private ComboBox comboBoxRectangleShape;

        private Label labelCornerRadiusUnit;

        private TextBox textBoxCornerRadius;

        private Label labelCornerRadius;

        private GroupBox groupBoxOption;

        private CheckBox checkBoxDisallowDrag;

        private CheckBox checkBoxDisallowPrint;

        /// <summary>
        /// This combo has no items added to it and serves as a colour swatch. Its BackColor holds
        /// the current line colour: Load sets it from the object, the colour dialog replaces it,
        /// and OK reads it back.
        /// </summary>
        private ComboBox comboBoxLineColor;

        private Label labelLineColor;

        private ColorDialog colorDialog;

        /// <summary>
        /// ラインオブジェクトを取得/設定する
        /// </summary>
        public LabelObject LineRectObject
        {
            get
            {
                return this.lineRectObject;
            }

            set
            {
                // No copy is taken; the form works directly on the instance assigned here.
                this.lineRectObject = value;
            }
        }

        /// <summary>
        /// 直線/長方形の属性設定フォームクラスイニシエーター
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinePropertyForm()
        {
            // Only builds the controls. Values are loaded in the Load event, so LineRectObject can
            // be assigned after construction as long as it is set before the form is shown.
            this.InitializeComponent();
        }

        /// <summary>
        /// OKボタンクリックハンドラ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Validation runs in a fixed order: every text box must be non-empty, then all are
            // parsed, then the range checks run. The first failure shows a message, focuses that
            // box and returns, leaving the object untouched and the dialog open.
            try
            {
                // All seven boxes are checked even when their group is disabled or the corner
                // radius box is hidden. They still hold the text Load put in them, so this
                // normally passes.
                if (this.textBoxStartX.TextLength == 0)
                {
                    MessageBox.Show(null, CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95332), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95408), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxStartX.Focus();
                    return;
                }

                if (this.textBoxStartY.TextLength == 0)
                {
                    MessageBox.Show(null, CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95332), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95408), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxStartY.Focus();
                    return;
                }

                if (this.textBoxLineLength.TextLength == 0)
                {
                    MessageBox.Show(null, CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95332), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95408), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxLineLength.Focus();
                    return;
                }

                if (this.textBoxLineWidth.TextLength == 0)
                {
                    MessageBox.Show(null, CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95332), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95408), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxLineWidth.Focus();
                    return;
                }

                if (this.textBoxWidth.TextLength == 0)
                {
                    MessageBox.Show(null, CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95332), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95408), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxWidth.Focus();
                    return;
                }

                if (this.textBoxHeight.TextLength == 0)
                {
                    MessageBox.Show(null, CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95332), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95408), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxHeight.Focus();
                    return;
                }

                if (this.textBoxCornerRadius.TextLength == 0)
                {
                    MessageBox.Show(null, CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95390) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95332), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95408), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxCornerRadius.Focus();
                    return;
                }

                // float.Parse uses the current culture. Text that does not parse throws and
                // reaches the catch below, which shows the exception message and keeps the dialog
                // open.
                this.startX = float.Parse(this.textBoxStartX.Text);
                this.startY = float.Parse(this.textBoxStartY.Text);
                this.lineLength = float.Parse(this.textBoxLineLength.Text);
                this.lineWidth = float.Parse(this.textBoxLineWidth.Text);
                this.rectWidth = float.Parse(this.textBoxWidth.Text);
                this.rectHeight = float.Parse(this.textBoxHeight.Text);
                this.cornerRadius = float.Parse(this.textBoxCornerRadius.Text);
                // Length and line width must be strictly positive, while rectangle width, height
                // and corner radius only need to be non-negative.
                if (this.lineLength <= 0)
                {
                    MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95528) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95434), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95552), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxLineLength.Focus();
                    return;
                }

                if (this.lineWidth <= 0)
                {
                    MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95528) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95434), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95552), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxLineWidth.Focus();
                    return;
                }

                if (this.rectWidth < 0)
                {
                    MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95528) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95434), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95552), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxWidth.Focus();
                    return;
                }

                if (this.rectHeight < 0)
                {
                    MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95528) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95434), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95552), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxHeight.Focus();
                    return;
                }

                if (this.cornerRadius < 0)
                {
                    MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(21082)) ? agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95528) : agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95434), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95552), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxCornerRadius.Focus();
                    return;
                }
            }
            catch (Exception exception)
            {
                // Any exception from the parsing or checks above ends here. The object is not
                // modified and the form stays open.
                MessageBox.Show(exception.Message, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95570), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // objectclass 1 takes the line path; any other value is handled as a rectangle.
            if (this.lineRectObject.objectclass == 1)
            {
                // lineclass 1 rebuilds a horizontal line by laying the length along X in the
                // direction of deltaX. For example, start 10, length 8 and deltaX -5 give endX 2,
                // with endY equal to startY. A deltaX of 0 takes the negative branch.
                if (this.lineRectObject.lineclass == 1)
                {
                    if (this.deltaX > 0)
                    {
                        this.endX = this.startX + this.lineLength;
                    }
                    else
                    {
                        this.endX = this.startX - this.lineLength;
                    }

                    this.endY = this.startY;
                }
                else if (this.lineRectObject.lineclass == 2)
                {
                    // lineclass 2 does the same along Y and keeps endX at startX. Any other
                    // lineclass leaves endX and endY as Load read them, so the typed length has no
                    // effect.
                    if (this.deltaY > 0)
                    {
                        this.endY = this.startY + this.lineLength;
                    }
                    else
                    {
                        this.endY = this.startY - this.lineLength;
                    }

                    this.endX = this.startX;
                }
            }
            else if (this.deltaX > 0 && this.deltaY > 0)
            {
                // For a rectangle, the end corner is the start plus or minus the typed width and
                // height, with the signs taken from the saved deltas. For example, start (10,20),
                // width 3, height 4, deltaX > 0 and deltaY < 0 give end (13,16). If either delta
                // is 0, none of the four branches runs and the end point stays as loaded.
                this.endX = this.startX + this.rectWidth;
                this.endY = this.startY + this.rectHeight;
            }
            else if (this.deltaX > 0 && this.deltaY < 0)
            {
                this.endX = this.startX + this.rectWidth;
                this.endY = this.startY - this.rectHeight;
            }
            else if (this.deltaX < 0 && this.deltaY > 0)
            {
                this.endX = this.startX - this.rectWidth;
                this.endY = this.startY + this.rectHeight;
            }
            else if (this.deltaX < 0 && this.deltaY < 0)
            {
                this.endX = this.startX - this.rectWidth;
                this.endY = this.startY - this.rectHeight;
            }

            // Values are written back only after every check passed. Dash style and shape are
            // stored as the combos' SelectedIndex, so reordering their items changes the saved
            // values.
            this.lineRectObject.startXposition = this.startX;
            this.lineRectObject.startYposition = this.startY;
            this.lineRectObject.endXposition = this.endX;
            this.lineRectObject.endYposition = this.endY;
            this.lineRectObject.lineWidth = this.lineWidth;
            this.lineRectObject.lineDashStyle = this.comboBoxDashStyle.SelectedIndex;
            this.lineRectObject.rectangleclass = this.comboBoxRectangleShape.SelectedIndex;
            this.lineRectObject.cornerRadius = this.cornerRadius;
            this.lineRectObject.fillRectangle = this.checkBoxFill.Checked;
            this.lineRectObject.disallowprint = this.checkBoxDisallowPrint.Checked;
            this.lineRectObject.disallowdrag = this.checkBoxDisallowDrag.Checked;
            this.lineRectObject.lineColor = this.comboBoxLineColor.BackColor;
            // Acceptance is reported as Yes rather than OK, so callers must test for
            // DialogResult.Yes.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Cancelボタンクリックハンドラ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel is reported as No; nothing has been written to the object.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// フォームのロードイベントハンドラ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LinePropertyForm_Load(object sender, EventArgs e)
        {
            // The points are cached so OK can rebuild the end point in the same direction.
            this.startX = this.lineRectObject.startXposition;
            this.startY = this.lineRectObject.startYposition;
            this.endX = this.lineRectObject.endXposition;
            this.endY = this.lineRectObject.endYposition;
            // Signed deltas; OK reuses only their signs.
            this.deltaX = this.endX - this.startX;
            this.deltaY = this.endY - this.startY;
            // All numeric boxes are formatted with the same shared format string.
            this.textBoxStartX.Text = this.startX.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
            this.textBoxStartY.Text = this.startY.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
            // Width and height are the unsigned sides of the bounding box. The length is the
            // straight-line distance rounded to two places; for example, deltas 3 and -4 give
            // width 3, height 4 and length 5.
            float width = Math.Abs(this.deltaX);
            float height = Math.Abs(this.deltaY);
            double length = Math.Round(Math.Sqrt((double)(width * width + height * height)), 2);
            this.textBoxLineLength.Text = length.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
            this.textBoxWidth.Text = width.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
            this.textBoxHeight.Text = height.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
            this.textBoxLineWidth.Text = this.lineRectObject.lineWidth.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
            // The stored indexes must fall within the lists (five dash items, three shape items),
            // or the SelectedIndex setter throws.
            this.comboBoxDashStyle.SelectedIndex = this.lineRectObject.lineDashStyle;
            // When this changes the index, it raises comboBoxRectangleShape_SelectedIndexChanged,
            // which shows or hides the corner radius controls to match the stored shape.
            this.comboBoxRectangleShape.SelectedIndex = this.lineRectObject.rectangleclass;
            this.textBoxCornerRadius.Text = this.lineRectObject.cornerRadius.ToString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23382));
            this.checkBoxFill.Checked = this.lineRectObject.fillRectangle;
            this.checkBoxDisallowPrint.Checked = this.lineRectObject.disallowprint;
            this.checkBoxDisallowDrag.Checked = this.lineRectObject.disallowdrag;
            this.comboBoxLineColor.BackColor = this.lineRectObject.lineColor;
            // Lines disable the rectangle group, and a lineclass 3 line also locks its start point
            // and length. That leaves only line style, colour and options editable.
            if (this.lineRectObject.objectclass == 1)
            {
                if (this.lineRectObject.lineclass == 3)
                {
                    this.groupBoxStartPosition.Enabled = false;
                    this.textBoxLineLength.Enabled = false;
                    this.groupBoxRectangle.Enabled = false;
                    return;
                }

                this.groupBoxRectangle.Enabled = false;
                return;
            }

            // Rectangles lock the length box, since their size is edited as width and height
            // instead.
            this.textBoxLineLength.Enabled = false;
        }

        /// <summary>
        /// 長方形状選択イベントハンドラ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void comboBoxRectangleShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only shape index 1 uses a corner radius, so the radius label, unit and box are shown
            // just for it. The radius is still validated and saved while hidden.
            if (this.comboBoxRectangleShape.SelectedIndex == 1)
            {
                this.labelCornerRadius.Visible = true;
                this.labelCornerRadiusUnit.Visible = true;
                this.textBoxCornerRadius.Visible = true;
                return;
            }

            this.labelCornerRadius.Visible = false;
            this.labelCornerRadiusUnit.Visible = false;
            this.textBoxCornerRadius.Visible = false;
        }

        /// <summary>
        /// 線色のマウスクリックハンドラ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void comboBoxLineColor_MouseDown(object sender, MouseEventArgs e)
        {
            // Opens the colour picker on any mouse press on the swatch. A cancelled dialog keeps
            // the previous colour.
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.comboBoxLineColor.BackColor = this.colorDialog.Color;
            }
        }

        /// <summary>
        /// フォームの Dispose メソッドのオーバライド
        /// </summary>
        /// <param name="disposing">bool</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not on the finalizer path.
            // base.Dispose then releases the form and its child controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// フォームを表示するのに必要なコード
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LinePropertyForm));
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.groupBoxStartPosition = new GroupBox();
            this.labelStartYUnit = new Label();
            this.textBoxStartY = new TextBox();
            this.labelStartY = new Label();
            this.textBoxStartX = new TextBox();
            this.labelStartXUnit = new Label();
            this.labelStartX = new Label();
            this.groupBoxLine = new GroupBox();
            this.comboBoxLineColor = new ComboBox();
            this.labelLineColor = new Label();
            this.labelDashStyle = new Label();
            this.comboBoxDashStyle = new ComboBox();
            this.labelLineWidthUnit = new Label();
            this.textBoxLineWidth = new TextBox();
            this.labelLineWidth = new Label();
            this.textBoxLineLength = new TextBox();
            this.labelLineLengthUnit = new Label();
            this.labelLineLength = new Label();
            this.groupBoxRectangle = new GroupBox();
            this.labelCornerRadiusUnit = new Label();
            this.textBoxCornerRadius = new TextBox();
            this.labelCornerRadius = new Label();
            this.labelRectangleShape = new Label();
            this.comboBoxRectangleShape = new ComboBox();
            this.checkBoxFill = new CheckBox();
            this.labelHeightUnit = new Label();
            this.textBoxHeight = new TextBox();
            this.labelHeight = new Label();
            this.textBoxWidth = new TextBox();
            this.labelWidthUnit = new Label();
            this.labelWidth = new Label();
            this.groupBoxOption = new GroupBox();
            this.checkBoxDisallowDrag = new CheckBox();
            this.checkBoxDisallowPrint = new CheckBox();
            this.colorDialog = new ColorDialog();
            this.groupBoxStartPosition.SuspendLayout();
            this.groupBoxLine.SuspendLayout();
            this.groupBoxRectangle.SuspendLayout();
            this.groupBoxOption.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.buttonCancel, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(41506));
            this.buttonCancel.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(41506);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            resources.ApplyResources(this.buttonOK, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(41486));
            this.buttonOK.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(41486);
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.groupBoxStartPosition.Controls.Add(this.labelStartYUnit);
            this.groupBoxStartPosition.Controls.Add(this.textBoxStartY);
            this.groupBoxStartPosition.Controls.Add(this.labelStartY);
            this.groupBoxStartPosition.Controls.Add(this.textBoxStartX);
            this.groupBoxStartPosition.Controls.Add(this.labelStartXUnit);
            this.groupBoxStartPosition.Controls.Add(this.labelStartX);
            resources.ApplyResources(this.groupBoxStartPosition, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43842));
            this.groupBoxStartPosition.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43842);
            this.groupBoxStartPosition.TabStop = false;
            resources.ApplyResources(this.labelStartYUnit, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44734));
            this.labelStartYUnit.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44734);
            resources.ApplyResources(this.textBoxStartY, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95592));
            this.textBoxStartY.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95592);
            resources.ApplyResources(this.labelStartY, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43902));
            this.labelStartY.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43902);
            resources.ApplyResources(this.textBoxStartX, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95624));
            this.textBoxStartX.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95624);
            resources.ApplyResources(this.labelStartXUnit, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43966));
            this.labelStartXUnit.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43966);
            resources.ApplyResources(this.labelStartX, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22136));
            this.labelStartX.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22136);
            this.groupBoxLine.Controls.Add(this.comboBoxLineColor);
            this.groupBoxLine.Controls.Add(this.labelLineColor);
            this.groupBoxLine.Controls.Add(this.labelDashStyle);
            this.groupBoxLine.Controls.Add(this.comboBoxDashStyle);
            this.groupBoxLine.Controls.Add(this.labelLineWidthUnit);
            this.groupBoxLine.Controls.Add(this.textBoxLineWidth);
            this.groupBoxLine.Controls.Add(this.labelLineWidth);
            this.groupBoxLine.Controls.Add(this.textBoxLineLength);
            this.groupBoxLine.Controls.Add(this.labelLineLengthUnit);
            this.groupBoxLine.Controls.Add(this.labelLineLength);
            resources.ApplyResources(this.groupBoxLine, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43370));
            this.groupBoxLine.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43370);
            this.groupBoxLine.TabStop = false;
            this.comboBoxLineColor.BackColor = Color.Black;
            this.comboBoxLineColor.ForeColor = Color.Black;
            this.comboBoxLineColor.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLineColor, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57280));
            this.comboBoxLineColor.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57280);
            this.comboBoxLineColor.MouseDown += new MouseEventHandler(this.comboBoxLineColor_MouseDown);
            resources.ApplyResources(this.labelLineColor, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94360));
            this.labelLineColor.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(94360);
            resources.ApplyResources(this.labelDashStyle, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44494));
            this.labelDashStyle.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44494);
            this.comboBoxDashStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDashStyle.FormattingEnabled = true;
            this.comboBoxDashStyle.Items.AddRange(new object[] { resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95656)), resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95708)), resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95762)), resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95816)), resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95870)) });
            resources.ApplyResources(this.comboBoxDashStyle, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95924));
            this.comboBoxDashStyle.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95924);
            resources.ApplyResources(this.labelLineWidthUnit, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22120));
            this.labelLineWidthUnit.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22120);
            resources.ApplyResources(this.textBoxLineWidth, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95964));
            this.textBoxLineWidth.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(95964);
            resources.ApplyResources(this.labelLineWidth, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(31336));
            this.labelLineWidth.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(31336);
            resources.ApplyResources(this.textBoxLineLength, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96002));
            this.textBoxLineLength.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96002);
            resources.ApplyResources(this.labelLineLengthUnit, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43076));
            this.labelLineLengthUnit.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(43076);
            resources.ApplyResources(this.labelLineLength, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42712));
            this.labelLineLength.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(42712);
            this.groupBoxRectangle.Controls.Add(this.labelCornerRadiusUnit);
            this.groupBoxRectangle.Controls.Add(this.textBoxCornerRadius);
            this.groupBoxRectangle.Controls.Add(this.labelCornerRadius);
            this.groupBoxRectangle.Controls.Add(this.labelRectangleShape);
            this.groupBoxRectangle.Controls.Add(this.comboBoxRectangleShape);
            this.groupBoxRectangle.Controls.Add(this.checkBoxFill);
            this.groupBoxRectangle.Controls.Add(this.labelHeightUnit);
            this.groupBoxRectangle.Controls.Add(this.textBoxHeight);
            this.groupBoxRectangle.Controls.Add(this.labelHeight);
            this.groupBoxRectangle.Controls.Add(this.textBoxWidth);
            this.groupBoxRectangle.Controls.Add(this.labelWidthUnit);
            this.groupBoxRectangle.Controls.Add(this.labelWidth);
            resources.ApplyResources(this.groupBoxRectangle, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57198));
            this.groupBoxRectangle.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57198);
            this.groupBoxRectangle.TabStop = false;
            resources.ApplyResources(this.labelCornerRadiusUnit, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96042));
            this.labelCornerRadiusUnit.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96042);
            resources.ApplyResources(this.textBoxCornerRadius, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96084));
            this.textBoxCornerRadius.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96084);
            resources.ApplyResources(this.labelCornerRadius, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96128));
            this.labelCornerRadius.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96128);
            resources.ApplyResources(this.labelRectangleShape, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44476));
            this.labelRectangleShape.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44476);
            this.comboBoxRectangleShape.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRectangleShape.FormattingEnabled = true;
            this.comboBoxRectangleShape.Items.AddRange(new object[] { resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96170)), resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96232)), resources.GetString(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96296)) });
            resources.ApplyResources(this.comboBoxRectangleShape, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96360));
            this.comboBoxRectangleShape.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96360);
            this.comboBoxRectangleShape.SelectedIndexChanged += new EventHandler(this.comboBoxRectangleShape_SelectedIndexChanged);
            resources.ApplyResources(this.checkBoxFill, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96410));
            this.checkBoxFill.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96410);
            this.checkBoxFill.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.labelHeightUnit, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44418));
            this.labelHeightUnit.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(44418);
            resources.ApplyResources(this.textBoxHeight, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96458));
            this.textBoxHeight.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96458);
            resources.ApplyResources(this.labelHeight, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58962));
            this.labelHeight.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(58962);
            resources.ApplyResources(this.textBoxWidth, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96498));
            this.textBoxWidth.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96498);
            resources.ApplyResources(this.labelWidthUnit, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57362));
            this.labelWidthUnit.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(57362);
            resources.ApplyResources(this.labelWidth, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(72018));
            this.labelWidth.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(72018);
            this.groupBoxOption.Controls.Add(this.checkBoxDisallowDrag);
            this.groupBoxOption.Controls.Add(this.checkBoxDisallowPrint);
            resources.ApplyResources(this.groupBoxOption, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59000));
            this.groupBoxOption.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59000);
            this.groupBoxOption.TabStop = false;
            resources.ApplyResources(this.checkBoxDisallowDrag, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59022));
            this.checkBoxDisallowDrag.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59022);
            this.checkBoxDisallowDrag.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBoxDisallowPrint, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59068));
            this.checkBoxDisallowPrint.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(59068);
            this.checkBoxDisallowPrint.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22334));
            this.Controls.Add(this.groupBoxOption);
            this.Controls.Add(this.groupBoxRectangle);
            this.Controls.Add(this.groupBoxLine);
            this.Controls.Add(this.groupBoxStartPosition);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(96536);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.LinePropertyForm_Load);
            this.groupBoxStartPosition.ResumeLayout(false);
            this.groupBoxStartPosition.PerformLayout();
            this.groupBoxLine.ResumeLayout(false);
            this.groupBoxLine.PerformLayout();
            this.groupBoxRectangle.ResumeLayout(false);
            this.groupBoxRectangle.PerformLayout();
            this.groupBoxOption.ResumeLayout(false);
            this.groupBoxOption.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
