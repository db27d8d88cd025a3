/*
 * Shows one page control inside a border. Each change of the Page dependency property removes the
 * current child and creates a new control of the node's declared type through reflection. Removal
 * notifies the old view model that its control unloaded, clears the data context and disposes the
 * control if it is disposable. Loading notifies the new view model before the control is attached,
 * except for initial-upload nodes, which bind to their progress view model instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SydaRio.DtmManager.Gui.ViewModel;

namespace SydaRio.DtmManager.Gui.Controls
{
	// Interaction logic for PageViewerControl.xaml
	public partial class PageViewerControl
	{
		/// <summary>
		/// Any change of Page, including to null, reaches the callback; the default value is null
		/// and bindings are one-way unless set otherwise.
		/// </summary>
		private static readonly DependencyProperty PageProperty =
			DependencyProperty.Register(
				"Page",
				typeof(IPageSelectorNode),
				typeof(PageViewerControl),
				new FrameworkPropertyMetadata(PagePropertyChangedCallback)
				{
					BindsTwoWayByDefault = false,
					DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
					DefaultValue = null
				});

		public PageViewerControl()
		{
			InitializeComponent();
		}

		public IPageSelectorNode Page
		{
			get { return (IPageSelectorNode)GetValue(PageProperty); }
			set { SetValue(PageProperty, value); }
		}

		private static void PagePropertyChangedCallback(
			DependencyObject source,
			DependencyPropertyChangedEventArgs args)
		{
			var viewer = source as PageViewerControl;
			if (viewer == null) return;
			viewer.HandlePagePropertyChanged();
		}

		private void HandlePagePropertyChanged()
		{
			// Clearing comes first, so a null Page leaves the border empty and a new page replaces
			// the old one rather than joining it.
			ClearPage();

			if (Page != null)
			{
				LoadPage(Page);
			}
		}

		private void LoadPage(IPageSelectorNode page)
		{
			if (page == null) return;

			var pageType = page.PageControlType;
			if (pageType == null) return;

			FrameworkElement frameworkElement = null;
			try
			{
				// A constructor failure is logged only when the node has a view model; a type that
				// is not a FrameworkElement also yields null, and either way the border stays
				// empty.
				frameworkElement = Activator.CreateInstance(pageType) as FrameworkElement;
			}
			catch (Exception exception)
			{
				if (page.PageViewModel != null)
				{
					page.PageViewModel.LogException("PageViewerControl.LoadPage", exception);
				}
			}

			if (frameworkElement == null) return;

			var initialUploadPageViewModel =
				page as IInitialUploadPageSelectorNode;
			if (initialUploadPageViewModel != null)
			{
				// initial upload special case
				frameworkElement.DataContext = initialUploadPageViewModel.InitialUploadProgressViewModel;
				this._border.Child = frameworkElement;
				return;
			}

			if (page.PageViewModel != null)
			{
				page.PageViewModel.PageControlLoaded();
			}

			// normal pages
			frameworkElement.DataContext = page.PageViewModel;
			this._border.Child = frameworkElement;
		}

		private void ClearPage()
		{
			var oldContent = _border.Child;
			if (oldContent == null) return;

			_border.Child = null;

			var frameworkElement = oldContent as FrameworkElement;
			if (frameworkElement != null)
			{
				// cast to base class 'PageViewModel' and not 'IPageViewModel'
				// because we need to access the method 'PageControlUnloaded()'
				// which we don't want to expose to external consumers
				var pageViewModel = frameworkElement.DataContext as PageViewModel;
				if (pageViewModel != null)
				{
					pageViewModel.PageControlUnloaded();
				}

				// Dropping the data context detaches the old view model from the control before it
				// is disposed.
				frameworkElement.DataContext = null;

				var disposable = frameworkElement as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
	}
}
