/*
 * An on-demand Prism module that reuses the overview menu and view registrations and pairs them
 * with its own view model. That view model becomes the main window's data context.
 */
using System;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.Ansichten;
using QuaroVio.Client.EingabeWeitere.Menues;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

namespace QuaroVio.Client.EingabeWeitere
{
	[Module(OnDemand = true)]
	public class MdlFotodokumentationZuordnung : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

				// MdlFotodokumentationUebersicht registers these names too. Unity lets the later
				// named registration replace the earlier one, and both point to the same types.
				_uc.RegisterType<object, MnFotodokumentationUebersicht>(nameof(MnFotodokumentationUebersicht));
				_uc.RegisterType<object, FrmFotodokumentationUebersicht>(nameof(FrmFotodokumentationUebersicht));
				_uc.RegisterType<object, ViewModels.VmFotodokumentationZuordnung>(nameof(ViewModels.VmFotodokumentationZuordnung));
				System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<ViewModels.VmFotodokumentationZuordnung>();
			}
			catch (Exception ex)
			{
				BenachrichtigungFehler.meldung(ex);
				Fehlermeldungen.meldungNormal(ex);
			}
		}

		public void RegisterTypes(IContainerRegistry containerRegistry)
		{
		}
	}
}
