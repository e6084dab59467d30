/*
 * Loaded only on demand, this module maps the Empfänger overview menu, form and view model into
 * the shared Unity container by name. It then makes a VmEmpfaengerUebersicht, built for
 * assignment, the main window's DataContext. Errors are reported through both error calls and not
 * rethrown.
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
	/// Zuletzt bearbeitet am   22.04.2014 
	/// </remarks>
	/// ****************************************************************************************
	[Module(OnDemand = true)]
	public class MdlSucheEmpfaengerZuordnung : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				var container = containerProvider.Resolve<IUnityContainer>();
				// These registrations repeat those of the other three Empfänger modules with
				// identical targets.
				container.RegisterType<object, MnEmpfaengerUebersicht>("MnEmpfaengerUebersicht");
				container.RegisterType<object, FrmArztbriefempfaengerUebersicht>("FrmArztbriefempfaengerUebersicht");
				container.RegisterType<object, VmEmpfaengerUebersicht>("VmEmpfaengerUebersicht");

				// The override gives uebersichtFuerZuordnung to the constructor parameter named
				// sucheEmpfaenger, and MdlSucheKostentraegerZuordnung uses the same value for
				// Kostenträger.
				Application.Current.MainWindow.DataContext = container.Resolve<VmEmpfaengerUebersicht>(new ParameterOverride("sucheEmpfaenger", AuflistungenSuche.suchmaskeWeitere.uebersichtFuerZuordnung));
			}
			catch (Exception ex)
			{
				// Reported twice and swallowed, so Prism's module loading does not see the
				// failure.
				BenachrichtigungFehler.meldung(ex);
				Fehlermeldungen.meldungNormal(ex);
			}

		}

		public void RegisterTypes(IContainerRegistry containerRegistry)
		{

		}

	}
}
