/*
 * Hosts a tabbed editor for PDF export settings: document metadata, JPEG quality and image
 * downscaling, and the viewer's page layout and page mode. SetExportSettings keeps the caller's
 * settings object and copies its values into the controls. GetExportSettings writes the text,
 * checkbox and slider values back into that same object and returns it. The two combo box handlers
 * write page layout and page mode into the object as soon as the selection changes. Translate
 * stores a translator that the label helpers use later; until it is set, slider and combo changes
 * leave the designer texts as they are.
 */
using System;
using System.Windows.Forms;
using taldario.DynamicTranslator;

namespace taldario.Images2PDF
{
    public partial class ExportSettingsControl : UserControl
    {
        /// <summary>
        /// Null until Translate receives a non-null translator; each label helper checks it and
        /// skips the text update while it is null.
        /// </summary>
        private taldario.DynamicTranslator.Translator translator;
        /// <summary>
        /// Shared settings object received by SetExportSettings and returned by GetExportSettings.
        /// GetExportSettings and both combo handlers dereference it, so SetExportSettings has to
        /// run before them.
        /// </summary>
        private Images2PDFSettingsData images2PDFSettingsData;

        /// <summary>
        /// Only builds the designer controls; no settings or translator are loaded until
        /// SetExportSettings and Translate are called.
        /// </summary>
        public ExportSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The quality and size labels are rebuilt from the sliders' current positions. A null
        /// translator returns early and keeps the previous translator and texts.
        /// </summary>
        public void Translate(Translator translator)
        {
            if (translator == null)
                return;

            this.translator = translator;
            // The calls below run after the control-wide translation, so their value- and
            // selection-dependent texts are the ones left on screen.
            translator.Translate(this);
            // The current slider positions are passed in so the formatted texts match them; a
            // quality slider at 75 gives the quality text formatted with 75.
            SetJPEGQualityFactor(trbJPEGQualityFactor.Value);
            SetImageSizeFactor(trbImageSize.Value);
            // Items are replaced by index, so this order must match the mapping in
            // GetSelectedPageLayout and SetPageLayout, from 0 SinglePage to 5 TwoPageRight.
            cbPageLayout.Items[0] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageLayout.SinglePage");
            cbPageLayout.Items[1] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageLayout.OneColumn");
            cbPageLayout.Items[2] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageLayout.TwoColumnLeft");
            cbPageLayout.Items[3] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageLayout.TwoColumnRight");
            cbPageLayout.Items[4] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageLayout.TwoPageLeft");
            cbPageLayout.Items[5] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageLayout.TwoPageRight");
            // Same index order as GetSelectedPageMode and SetPageMode, from 0 UseNone to 5
            // UseAttachments.
            cbPageMode.Items[0] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageMode.UseNone");
            cbPageMode.Items[1] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageMode.UseOutlines");
            cbPageMode.Items[2] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageMode.UseThumbs");
            cbPageMode.Items[3] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageMode.FullScreen");
            cbPageMode.Items[4] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageMode.UseOC");
            cbPageMode.Items[5] = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "cbPageMode.UseAttachments");
            // The descriptions depend only on the current selection and are refreshed here because
            // no selection change happens during translation.
            TranslateSelectedPageLayoutDescription();
            TranslateSelectedPageModeDescription();
        }

        /// <summary>
        /// Stores the object by reference and loads its values into the controls. Assigning Checked
        /// and Value raises CheckedChanged and ValueChanged when the value differs, which enables
        /// the size slider and rebuilds the percent labels.
        /// </summary>
        public void SetExportSettings(Images2PDFSettingsData images2PDFSettingsData)
        {
            this.images2PDFSettingsData = images2PDFSettingsData;
            PDFSettings settings = images2PDFSettingsData.ExportSettings.PDFSettings;

            txtAuthor.Text = settings.author;
            txtKeywords.Text = settings.keywords;
            txtSubject.Text = settings.subject;
            txtTitle.Text = settings.title;

            if (settings.jpegLeaveAsOriginal)
            {
                chkJPEGAsOriginal.Checked = true;
            }
            else
            {
                chkJPEGAsOriginal.Checked = false;
            }
            // The designer limits this TrackBar to 1 through 100; a stored value outside that
            // range makes the assignment throw ArgumentOutOfRangeException.
            trbJPEGQualityFactor.Value = settings.jpegQualityFactor;

            if (settings.reduceImageSize)
            {
                chkReduceSize.Checked = true;
            }
            else
            {
                chkReduceSize.Checked = false;
            }

            // Same 1 to 100 range as the quality slider.
            trbImageSize.Value = settings.reduceImageSizePercentage;

            // The combo boxes start with no selection (-1), so the first load always changes
            // SelectedIndex; its handler then writes the mapped value back into the settings and
            // refreshes the description.
            SetPageLayout(settings.pageLayout);
            SetPageMode(settings.pageMode);
        }

        /// <summary>
        /// Copies metadata, JPEG and size choices into the stored object and returns that same
        /// instance. Page layout and page mode are not copied here because the combo handlers
        /// already wrote them.
        /// </summary>
        public Images2PDFSettingsData GetExportSettings()
        {
            images2PDFSettingsData.ExportSettings.PDFSettings.author = txtAuthor.Text;
            images2PDFSettingsData.ExportSettings.PDFSettings.keywords = txtKeywords.Text;
            images2PDFSettingsData.ExportSettings.PDFSettings.subject = txtSubject.Text;
            images2PDFSettingsData.ExportSettings.PDFSettings.title = txtTitle.Text;

            if (chkJPEGAsOriginal.Checked)
            {
                images2PDFSettingsData.ExportSettings.PDFSettings.jpegLeaveAsOriginal = true;
            }
            else
            {
                images2PDFSettingsData.ExportSettings.PDFSettings.jpegLeaveAsOriginal = false;
            }
            // Saved whatever the checkbox state, since the quality slider stays enabled in both
            // cases.
            images2PDFSettingsData.ExportSettings.PDFSettings.jpegQualityFactor = trbJPEGQualityFactor.Value;

            if (chkReduceSize.Checked)
            {
                images2PDFSettingsData.ExportSettings.PDFSettings.reduceImageSize = true;
            }
            else
            {
                images2PDFSettingsData.ExportSettings.PDFSettings.reduceImageSize = false;
            }
            // Saved even when reduction is off, so the slider position is restored on the next
            // load.
            images2PDFSettingsData.ExportSettings.PDFSettings.reduceImageSizePercentage = trbImageSize.Value;
            return this.images2PDFSettingsData;
        }

        /// <summary>
        /// Rebuilds the quality label from a translated format with the percent as its argument.
        /// Without a translator the designer text showing 75% stays, whatever the slider shows.
        /// </summary>
        private void SetJPEGQualityFactor(int JPEGQualityFactor)
        {
            if (translator != null)
            {
                lblJPEGQuality.Text = translator.GetFormattedTranslation("taldario.Images2PDF.ExportSettingsControl", "lblJPEGQuality.Text", JPEGQualityFactor);
            }
        }

        private void trbJPEGQualityFactor_ValueChanged(object sender, EventArgs e)
        {
            SetJPEGQualityFactor(trbJPEGQualityFactor.Value);
        }

        /// <summary>
        /// Keeps the size slider usable only while reduction is checked; the designer starts it
        /// disabled to match the unchecked box.
        /// </summary>
        private void chkReduceSize_CheckedChanged(object sender, EventArgs e)
        {
            if (chkReduceSize.Checked)
            {
                trbImageSize.Enabled = true;
            }
            else
            {
                trbImageSize.Enabled = false;
            }
        }

        /// <summary>
        /// The percent is shown inside the checkbox text rather than a separate label; without a
        /// translator the designer text showing 50% stays.
        /// </summary>
        private void SetImageSizeFactor(int ImageSizeFactor)
        {
            if (translator != null)
            {
                chkReduceSize.Text = translator.GetFormattedTranslation("taldario.Images2PDF.ExportSettingsControl", "chkReduceSize.Text", ImageSizeFactor);
            }
        }

        private void trbImageSize_ValueChanged(object sender, EventArgs e)
        {
            SetImageSizeFactor(trbImageSize.Value);
        }

        /// <summary>
        /// Writes the selection into the shared settings at once, so GetExportSettings does not
        /// need to copy it.
        /// </summary>
        private void cbPageLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            images2PDFSettingsData.ExportSettings.PDFSettings.pageLayout = GetSelectedPageLayout();
            TranslateSelectedPageLayoutDescription();
        }

        /// <summary>
        /// Inverse of SetPageLayout. Index 0, -1 for no selection and any other unlisted index all
        /// fall through to SinglePage.
        /// </summary>
        private PageLayout GetSelectedPageLayout()
        {
            if (cbPageLayout.SelectedIndex == 1)
            {
                return PageLayout.OneColumn;
            }
            else if (cbPageLayout.SelectedIndex == 2)
            {
                return PageLayout.TwoColumnLeft;
            }
            else if (cbPageLayout.SelectedIndex == 3)
            {
                return PageLayout.TwoColumnRight;
            }
            else if (cbPageLayout.SelectedIndex == 4)
            {
                return PageLayout.TwoPageLeft;
            }
            else if (cbPageLayout.SelectedIndex == 5)
            {
                return PageLayout.TwoPageRight;
            }
            else
            {
                return PageLayout.SinglePage;
            }
        }

        /// <summary>
        /// Picks the description key from the selection; with no selection the SinglePage text is
        /// used. Without a translator the label keeps its current text.
        /// </summary>
        private void TranslateSelectedPageLayoutDescription()
        {
            if (cbPageLayout.SelectedIndex == 1)
            {
                if (translator != null)
                {
                    lblPageLayoutDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageLayoutDescription.OneColumn");
                }
            }
            else if (cbPageLayout.SelectedIndex == 2)
            {
                if (translator != null)
                {
                    lblPageLayoutDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageLayoutDescription.TwoColumnLeft");
                }
            }
            else if (cbPageLayout.SelectedIndex == 3)
            {
                if (translator != null)
                {
                    lblPageLayoutDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageLayoutDescription.TwoColumnRight");
                }
            }
            else if (cbPageLayout.SelectedIndex == 4)
            {
                if (translator != null)
                {
                    lblPageLayoutDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageLayoutDescription.TwoPageLeft");
                }
            }
            else if (cbPageLayout.SelectedIndex == 5)
            {
                if (translator != null)
                {
                    lblPageLayoutDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageLayoutDescription.TwoPageRight");
                }
            }
            else
            {
                if (translator != null)
                {
                    lblPageLayoutDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageLayoutDescription.SinglePage");
                }
            }
        }

        /// <summary>
        /// Like the page layout handler, stores the choice in the shared settings at once and
        /// refreshes the description.
        /// </summary>
        private void cbPageMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            images2PDFSettingsData.ExportSettings.PDFSettings.pageMode = GetSelectedPageMode();
            TranslateSelectedPageModeDescription();
        }

        /// <summary>
        /// Inverse of SetPageMode. Index 0, -1 for no selection and any other unlisted index all
        /// fall through to UseNone.
        /// </summary>
        private PageMode GetSelectedPageMode()
        {
            if (cbPageMode.SelectedIndex == 1)
            {
                return PageMode.UseOutlines;
            }
            else if (cbPageMode.SelectedIndex == 2)
            {
                return PageMode.UseThumbs;
            }
            else if (cbPageMode.SelectedIndex == 3)
            {
                return PageMode.FullScreen;
            }
            else if (cbPageMode.SelectedIndex == 4)
            {
                return PageMode.UseOC;
            }
            if (cbPageMode.SelectedIndex == 5)
            {
                return PageMode.UseAttachments;
            }
            else
            {
                return PageMode.UseNone;
            }
        }

        /// <summary>
        /// Picks the description key from the selection; with no selection the UseNone text is
        /// used. Without a translator the label keeps its current text.
        /// </summary>
        private void TranslateSelectedPageModeDescription()
        {
            if (cbPageMode.SelectedIndex == 1)
            {
                if (translator != null)
                {
                    lblPageModeDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageModeDescription.UseOutlines");
                }
            }
            else if (cbPageMode.SelectedIndex == 2)
            {
                if (translator != null)
                {
                    lblPageModeDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageModeDescription.UseThumbs");
                }
            }
            else if (cbPageMode.SelectedIndex == 3)
            {
                if (translator != null)
                {
                    lblPageModeDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageModeDescription.FullScreen");
                }
            }
            else if (cbPageMode.SelectedIndex == 4)
            {
                if (translator != null)
                {
                    lblPageModeDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageModeDescription.UseOC");
                }
            }
            else if (cbPageMode.SelectedIndex == 5)
            {
                if (translator != null)
                {
                    lblPageModeDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageModeDescription.UseAttachments");
                }
            }
            else
            {
                if (translator != null)
                {
                    lblPageModeDescription.Text = translator.GetTranslation("taldario.Images2PDF.ExportSettingsControl.Text", "lblPageModeDescription.UseNone");
                }
            }
        }

        /// <summary>
        /// Maps a PageLayout to its combo index. Example: TwoColumnRight gives 3, the handler then
        /// runs GetSelectedPageLayout on index 3 and stores TwoColumnRight back unchanged.
        /// </summary>
        private void SetPageLayout(PageLayout pageLayout)
        {
            int pageLayoutIndex;

            switch (pageLayout)
            {
                case PageLayout.OneColumn:
                    pageLayoutIndex = 1;
                    break;

                case PageLayout.TwoColumnLeft:
                    pageLayoutIndex = 2;
                    break;

                case PageLayout.TwoColumnRight:
                    pageLayoutIndex = 3;
                    break;

                case PageLayout.TwoPageLeft:
                    pageLayoutIndex = 4;
                    break;

                case PageLayout.TwoPageRight:
                    pageLayoutIndex = 5;
                    break;

                // SinglePage and any value not listed above select index 0; if that changes the
                // selection, the handler stores SinglePage into the settings.
                default:
                    pageLayoutIndex = 0;
                    break;
            }

            // Assigns only when the index differs, so the handler and its write-back run only for
            // a real change of selection.
            if (cbPageLayout.SelectedIndex != pageLayoutIndex)
                cbPageLayout.SelectedIndex = pageLayoutIndex;
        }

        /// <summary>
        /// Maps a PageMode to its combo index, mirroring SetPageLayout. Example: UseOC gives 4, and
        /// the handler stores UseOC back.
        /// </summary>
        private void SetPageMode(PageMode pageMode)
        {
            int pageModeIndex;

            switch (pageMode)
            {
                case PageMode.UseOutlines:
                    pageModeIndex = 1;
                    break;

                case PageMode.UseThumbs:
                    pageModeIndex = 2;
                    break;

                case PageMode.FullScreen:
                    pageModeIndex = 3;
                    break;

                case PageMode.UseOC:
                    pageModeIndex = 4;
                    break;

                case PageMode.UseAttachments:
                    pageModeIndex = 5;
                    break;

                // UseNone and any value not listed above select index 0; if that changes the
                // selection, the handler stores UseNone into the settings.
                default:
                    pageModeIndex = 0;
                    break;
            }

            // Assigns only when the index differs, so the handler and its write-back run only for
            // a real change of selection.
            if (cbPageMode.SelectedIndex != pageModeIndex)
                cbPageMode.SelectedIndex = pageModeIndex;
        }
    }
}
