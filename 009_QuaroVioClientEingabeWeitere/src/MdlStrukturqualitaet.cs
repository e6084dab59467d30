/*
 * When requested, this Prism module registers a menu, a view and a view model in Unity as object
 * under their class names. It then sets a resolved view model as the main window's data context.
 */
using System;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.Ansichten;
using QuaroVio.Client.EingabeWeitere.Menues;
using QuaroVio.Client.EingabeWeitere.ViewModels;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

namespace QuaroVio.Client.EingabeWeitere
{
	[Module(OnDemand = true)]
	public class MdlStrukturqualitaet : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

				// Each name comes from nameof, so renaming a class also changes the key that
				// name-based resolution must use.
				_uc.RegisterType<object, MnStrukturqualitaet>(nameof(MnStrukturqualitaet));
				_uc.RegisterType<object, FrmStrukturqualitaet>(nameof(FrmStrukturqualitaet));
				_uc.RegisterType<object, VmStrukturqualitaet>(nameof(VmStrukturqualitaet));
				System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<VmStrukturqualitaet>();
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
