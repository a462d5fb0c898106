/*
 * Part of the Main form class, which derives from BaseForm. This part declares two private
 * constants, the fields that hold the form's Windows Forms controls, an array of W5101ChumonMeisai
 * objects, and the Dispose override. The control fields are only declared, not created, so each
 * holds null until it is assigned. Dispose releases the form's component container first and then
 * hands off to the base class, which releases everything else.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Threading;
using System.Xml.Serialization;


namespace TouitsuProg
{
    public partial class Main : BaseForm
    {
        /// <summary>
        /// This private constant is fixed at compile time, so its text is inlined wherever the
        /// class uses it and cannot change at run time. The literal mixes ASCII and Japanese
        /// characters, so any output that shows it needs a font and encoding that cover both.
        /// </summary>
        private const string SAMPLEMOJI = "***SAMPLE<<< 見本 >>>SAMPLE***";
        /// <summary>
        /// This private integer constant is fixed at 53. As a const it is baked into each use at
        /// compile time, so changing it means rebuilding, and nothing in this part of the class
        /// checks the value.
        /// </summary>
        private const int CHIKUSEKIDATAGYO = 53;

        /// <summary>
        /// The control fields from here down use fully qualified System.Windows.Forms types and
        /// hold null until assigned. Any code that reads one before the controls are built will
        /// throw NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TabControl NyuryokuTabControl;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button ChoseichiTorokuButton;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button KakidashiButton;
        private System.Windows.Forms.Button YomikomiButton;
        private System.Windows.Forms.Button TameshiInsatsuButton;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// PrintTRadioButton and PrintRRadioButton, like the other RadioButton pairs below, are
        /// mutually exclusive in Windows Forms only when they share the same parent container.
        /// Moving one into a different panel or group box breaks that pairing.
        /// </summary>
        private System.Windows.Forms.RadioButton PrintTRadioButton;
        private System.Windows.Forms.RadioButton PrintRRadioButton;
        private System.Windows.Forms.TextBox FormatFilenameTTextBox;
        private System.Windows.Forms.TextBox FormatFilenameRTextBox;
        private System.Windows.Forms.ComboBox printerNameComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox youshisizeComboBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox topMarginTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox leftMarginTextBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox Youshisize2ComboBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox printerName2ComboBox;
        /// <summary>
        /// C# allows this identifier with Japanese characters. Keep the exact spelling, because any
        /// code that refers to this group box must match it character for character.
        /// </summary>
        private System.Windows.Forms.GroupBox 連続用紙;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox Youshisize1ComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox printerName1ComboBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton TRadioButton;
        private System.Windows.Forms.RadioButton RRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton PrintNoRadioButton;
        private System.Windows.Forms.RadioButton PrintYesRadioButton;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox HokanDataFileNameKeishikiTextBox;
        private System.Windows.Forms.Button ReferenceButton;
        private System.Windows.Forms.TextBox DataDirTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton TanpyoRadioButton;
        private System.Windows.Forms.RadioButton RenzokushiRadioButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox PageNumberTextBox;
        private System.Windows.Forms.Button MoveToPrevButton;
        private System.Windows.Forms.Button MoveToNextButton;
        private System.Windows.Forms.Button ZenPrintButton;
        private System.Windows.Forms.Button GamenClearButton;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button DataSaveButton;
        private System.Windows.Forms.Button DataReadingButton;
        private System.Windows.Forms.TabPage SeihinCheckTabPage;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button tourokuButton;
        private System.Windows.Forms.TextBox key2TextBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox key1TextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button STIHomeButton;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox roundComboBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textBox3;
        /// <summary>
        /// System.Windows.Forms.Timer raises its Tick event on the UI thread. A handler attached to
        /// it can touch these controls directly, but a long-running handler also freezes the form
        /// while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button GyoAddButton;
        private System.Windows.Forms.Button ChikusekiSanshoButton;
        /// <summary>
        /// InputListView and OutputListView, like SaveListView and ReadListView below, are separate
        /// ListView controls, each with its own Items collection. A ListViewItem cannot belong to
        /// two lists at once, so copying rows between them means creating new items.
        /// </summary>
        private System.Windows.Forms.ListView OutputListView;
        private System.Windows.Forms.ListView InputListView;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox ChikusekiTextBox;
        private System.Windows.Forms.Button ChikusekiHyojiButton;
        private System.Windows.Forms.Button GyoDeleteButton;
        private System.Windows.Forms.Button TorokuButton;
        private System.Windows.Forms.RadioButton MeisaiRadioButton;
        private System.Windows.Forms.RadioButton HeaderRadioButton;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel InputPanel;
        private System.Windows.Forms.RadioButton MeisaiAutoRadioButton;
        private System.Windows.Forms.RadioButton HeaderAutoRadioButton;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ListView SaveListView;
        private System.Windows.Forms.ListView ReadListView;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton MasterNoRadioButton;
        private System.Windows.Forms.RadioButton MasterYesRadioButton;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox MasterKikanTextBox;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button KirikaeButton;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel DataPanel;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// SentakuButton and ClearButton are the only public fields here, so code outside the class
        /// can reach these buttons directly. Renaming them or making them private can break such
        /// callers.
        /// </summary>
        public System.Windows.Forms.Button SentakuButton;
        public System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// This single W5101ChumonMeisai field sits alongside the ChumonMeisais array declared
        /// further down. The two are separate fields, and nothing here keeps them in step.
        /// </summary>
        private W5101ChumonMeisai ChumonMeisai;
        private System.Windows.Forms.TextBox TeiseigoSuryoGoukeiTextBox;
        private System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.Button Calendar3Button;
        private System.Windows.Forms.Button Calendar2Button;
        private System.Windows.Forms.TextBox TeiseigoSuryoTextBox;
        private System.Windows.Forms.TextBox D2TextBox;
        private System.Windows.Forms.TextBox L1TextBox;
        private System.Windows.Forms.TextBox JitsuNouhinDayTextBox;
        private System.Windows.Forms.TextBox TeiseiNoTextBox;
        private System.Windows.Forms.TextBox TeiseiYesTextBox;
        private System.Windows.Forms.TextBox BikoTextBox;
        private System.Windows.Forms.TextBox NenTextBox;
        private System.Windows.Forms.TextBox TukiTextBox;
        private System.Windows.Forms.TextBox SuryoGoukeiTextBox;
        private System.Windows.Forms.TextBox DayTextBox;
        private System.Windows.Forms.Button CalendarButton;
        private System.Windows.Forms.TextBox E2TextBox;
        private System.Windows.Forms.TextBox BaikakingakuGoukeiTextBox;
        private System.Windows.Forms.TextBox TeiseigoBaikakingakuGoukeiTextBox;
        private System.Windows.Forms.TextBox GenkakingakuGoukeiTextBox;
        private System.Windows.Forms.TextBox NouhinNenTextBox;
        private System.Windows.Forms.TextBox TeiseigoGenkakingakuGoukeiTextBox;
        private System.Windows.Forms.TextBox NouhinTukiTextBox;
        private System.Windows.Forms.TextBox NouhinDayTextBox;
        private System.Windows.Forms.TextBox H1TextBox;
        private System.Windows.Forms.TextBox JitsuNouhinTukiTextBox;
        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.TextBox D1TextBox;
        private System.Windows.Forms.TextBox ShameiTextBox;
        private System.Windows.Forms.TextBox JitsuNouhinNenTextBox;
        private System.Windows.Forms.TextBox DenpyoKubunTextBox;
        private System.Windows.Forms.TextBox TenmeiTextBox;
        private System.Windows.Forms.TextBox F1TextBox;
        private System.Windows.Forms.TextBox G2TextBox;
        private System.Windows.Forms.TextBox G1TextBox;
        private System.Windows.Forms.TextBox BinTextBox;
        private System.Windows.Forms.TextBox E1TextBox;
        private System.Windows.Forms.TextBox ShaMiseCodeTextBox;
        private System.Windows.Forms.TextBox BunruiTextBox;
        private System.Windows.Forms.TextBox DenpyoNoTextBox;
        private System.Windows.Forms.TextBox TorihikisakiCodeTextBox;
        private System.Windows.Forms.TextBox TorihikisakiMei1TextBox;
        private System.Windows.Forms.TextBox TorihikisakiMei2TextBox;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button ZenSakujoButton;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button GyoTsuikaButton;
        private System.Windows.Forms.Button GyoCopyHenshuButton;
        private System.Windows.Forms.Button GyoHenshuButton;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label21;

        /// <summary>
        /// This array field has no initializer, so it stays null until assigned, and its length is
        /// whatever the stored array has. Check for null before indexing or iterating it.
        /// </summary>
        private W5101ChumonMeisai[] ChumonMeisais;
        /// <summary>
        /// Follows the standard Dispose pattern of the base form. The disposing argument is true
        /// when called through Dispose() and false when called from a finalizer. In the finalizer
        /// case, other managed objects may already be finalized and must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Release the component container only on an explicit dispose and only when the
            // container exists. Without the null check, a form whose container was never created
            // would throw here.
            if (disposing && components != null)
            {
                // Disposing the container disposes each component that was added to it, all in one
                // call.
                components.Dispose();
            }
            // This call always runs, and runs last, so the base classes release the window handle
            // and child controls even when the container was null or disposing was false. Skipping
            // it would leave those native resources unreleased.
            base.Dispose(disposing);
        }
    }
}
