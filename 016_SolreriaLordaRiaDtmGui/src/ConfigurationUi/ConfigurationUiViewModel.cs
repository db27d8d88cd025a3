/*
 * Supplies the data and behaviour behind the configuration UI: it registers a translator for the
 * TextResources strings, uses the FDT project as its data source, offers four display languages
 * and builds a page tree of one group holding three pages. Language setup compares the current
 * culture against the offered languages and picks a starting choice. Any later change of
 * SelectedLanguage is pushed to SetCulture.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

using Solreria.LordaRia.Dtm.Gui.ConfigurationUi.Pages;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Gui.ViewModel;
using SydaRio.DtmManager.Globalization;
using Solreria.LordaRia.Dtm.Gui.Resources;

using Fdt.Dtm.Ui;

namespace Solreria.LordaRia.Dtm.Gui.ConfigurationUi
{
    public class ConfigurationUiViewModel : DtmUiViewModel
    {
        /// <summary>
        ///  Initializes a new instance of the ConfigurationUiViewModel class.
        /// </summary>
        /// <param name="uiFunctionState">The Functional State machine.</param>
        public ConfigurationUiViewModel(IUiFunctionState uiFunctionState)
            : base(uiFunctionState, OperationMode.Both)
        {
        }

        /// <summary>
        /// Set once in CustomInitialize as a read-only wrapper over the four offered languages, in
        /// the order English, German, Chinese (China), Japanese.
        /// </summary>
        public ReadOnlyCollection<LanguageSelection> LanguageSelections { get; private set; }

        private LanguageSelection _selectedLanguage;

        /// <summary>
        /// Casts the base PageSelector, so it assumes the base class supplies a
        /// PageSelectorViewModel.
        /// </summary>
        public PageSelectorViewModel PageSelectorViewModel => (PageSelectorViewModel)PageSelector;

        /// <summary>
        ///  Gets or sets the language to be used.
        /// </summary>
        public LanguageSelection SelectedLanguage
        {
            get
            {
                return _selectedLanguage;
            }
            set
            {
                SetProperty(ref _selectedLanguage, value);
                // Reads the field after SetProperty has stored the new value, so the culture
                // applied is always that of the new selection.
                SetCulture(_selectedLanguage.Culture);
            }
        }

        protected override void CreateResourceTranslators()
        {
            var resourceTranslator = new ResXResourceTranslator("", typeof(TextResources));
            AddResourceTranslator(resourceTranslator);
        }

        protected override void InitializeFdtDataSource()
        {
            SetFdtDataSource(DataSource.FdtProject);
        }

        protected override void CustomInitialize()
        {
            var languages = new List<LanguageSelection>
                                            {
                                                new LanguageSelection(new CultureInfo("en")),
                                                new LanguageSelection(new CultureInfo("de")),
                                                new LanguageSelection(new CultureInfo("zh-CN")),
                                                new LanguageSelection(new CultureInfo("ja"))
                                            };

            LanguageSelections = new ReadOnlyCollection<LanguageSelection>(languages);

            // Takes the first language in list order that equals the current culture or that
            // culture's parent. For example, "de-DE" has the parent "de" and selects German, and
            // "zh-CN" matches exactly.
            LanguageSelection currentLanguage = languages.FirstOrDefault(
                item => item.Culture.Equals(CurrentCulture) || item.Culture.Equals(CurrentCulture.Parent));

            if (currentLanguage != null)
            {
                SelectedLanguage = currentLanguage;
            }
            else
            {
                // A culture with no match, such as "fr-FR" whose parent "fr" is not offered, falls
                // back to English, the first entry.
                SelectedLanguage = languages[0];
            }
        }

        protected override void CreatePageViewModels()
        {
			// The group node starts expanded but unselected, while NetworkSettings is the only
			// page created as selected, so it is the initial page.
			PageSelectorItemViewModel pagesGroup = new PageSelectorItemViewModel(GuiT("Pages"), "Pages", this) { IsSelected = false, IsExpanded = true};
			PageSelectorItemViewModel networkSettingsPage = new PageSelectorItemViewModel(GuiT("NetworkSettings"), "NetworkSettings", typeof(NetworkSettings), new NetworkSettingsViewModel(), this) { IsSelected = true };
			PageSelectorItemViewModel page1Page = new PageSelectorItemViewModel(GuiT("Page1"), "Page1", typeof(Page1), new Page1ViewModel(), this) { IsSelected = false };
			PageSelectorItemViewModel page2Page = new PageSelectorItemViewModel(GuiT("Page2"), "Page2", typeof(Page2), new Page2ViewModel(), this) { IsSelected = false };

            // The group is added first; each page's AddNode call then passes the group's Id as its
            // parent, so all three pages sit beneath that group.
            PageSelectorViewModel.AddNode(pagesGroup);
			PageSelectorViewModel.AddNode(networkSettingsPage, pagesGroup.Id);
			PageSelectorViewModel.AddNode(page1Page, pagesGroup.Id);
			PageSelectorViewModel.AddNode(page2Page, pagesGroup.Id);

		}
   }
}
