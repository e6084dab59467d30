/*
 * An on-demand Prism module whose only work happens in OnInitialized. There it places three named
 * object registrations in the Unity container and sets the main window's data context to a
 * resolved view model.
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
	public class MdlFotodokumentationBearbeiten : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

				_uc.RegisterType<object, MnFotodokumentationBearbeiten>(nameof(MnFotodokumentationBearbeiten));
				_uc.RegisterType<object, FrmFotodokumentationBearbeiten>(nameof(FrmFotodokumentationBearbeiten));
				_uc.RegisterType<object, VmFotodokumentationBearbeiten>(nameof(VmFotodokumentationBearbeiten));
				System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<VmFotodokumentationBearbeiten>();
			}
			catch (Exception ex)
			{
				BenachrichtigungFehler.meldung(ex);
				Fehlermeldungen.meldungNormal(ex);
			}
		}

		/// <summary>
		/// This is left empty because every registration goes straight to the Unity container in
		/// OnInitialized, after module initialization rather than during Prism's registration
		/// phase.
		/// </summary>
		public void RegisterTypes(IContainerRegistry containerRegistry)
		{
		}
	}
}
