/*
 * Loaded only on demand, this module maps the Kostenträger overview menu, form and view model into
 * the shared Unity container by name. It then makes a VmKostentraegerUebersicht, built for
 * assignment, the main window's DataContext. Errors are reported and not rethrown.
 */
using System;
using QuaroVio.Client.Suche.Ansichten;
using QuaroVio.Client.Suche.Menues;
using QuaroVio.Client.Suche.ViewModels;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using Prism.Ioc;
using Prism.Modularity;
using System.Windows;
using Unity;
using Unity.Injection;
using Unity.Resolution;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Suche
{
	/// ****************************************************************************************
	/// <summary>
	/// Modul für die Unity Registrierung des Zuordnung
	/// </summary>
	/// <remarks>
	/// Erstellt am             07.01.2014<br></br>
	/// Zuletzt bearbeitet am   07.01.2014 
	/// </remarks>
	/// ****************************************************************************************
	[Module(OnDemand = true)]
	public class MdlSucheKostentraegerZuordnung : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				var container = containerProvider.Resolve<IUnityContainer>();
				// MdlAuswahlKostentraeger registers these three names with the same targets, so
				// the two modules share one view and view model type.
				container.RegisterType<object, MnKostentraegerUebersicht>("MnKostentraegerUebersicht");
				container.RegisterType<object, FrmKostentraegerUebersicht>("FrmKostentraegerUebersicht");
				container.RegisterType<object, VmKostentraegerUebersicht>("VmKostentraegerUebersicht");

				// The override supplies uebersichtFuerZuordnung to the constructor parameter named
				// sucheKostentraeger, the only difference from MdlAuswahlKostentraeger, which
				// passes auswahlSuche.
				Application.Current.MainWindow.DataContext = container.Resolve<VmKostentraegerUebersicht>(new ParameterOverride("sucheKostentraeger", AuflistungenSuche.suchmaskeWeitere.uebersichtFuerZuordnung));
			}
			catch (Exception ex)
			{
				// Both error calls run, and the exception is swallowed.
				BenachrichtigungFehler.meldung(ex);
				Fehlermeldungen.meldungNormal(ex);
			}

		}

		public void RegisterTypes(IContainerRegistry containerRegistry)
		{

		}

	}
}
