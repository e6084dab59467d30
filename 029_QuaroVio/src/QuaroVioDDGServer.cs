using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;

[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[ServiceContractAttribute(Name = "QuaroVio.DDGServer", Namespace = "http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung", ConfigurationName = "QuaroVioDDGServer", CallbackContract = typeof(QuaroVioDDGServerCallback), SessionMode = SessionMode.Required)]
public interface QuaroVioDDGServer
{
    [OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/ddgAnerkennungAbbonieren", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/ddgAnerkennungAbbonierenResponse")]
    void ddgAnerkennungAbbonieren();

    [OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/ddgAnerkennungAbbestellen", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/ddgAnerkennungAbbestellenResponse")]
    void ddgAnerkennungAbbestellen();

    [OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/setzePfadSignatur", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/setzePfadSignaturResponse")]
	void setzePfadSignatur(Signatur signatur);

    [OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/starteDatenaufbereitung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/starteDatenaufbereitungResponse")]
	void starteDatenaufbereitung(string artAnerkennung, string stufeAnerkennung, DateTime bezugsDatum);

    [OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/ueberblickDatenaufbereitung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung/QuaroVio.DDGServer/ueberblickDatenaufbereitungResponse")]
    void ueberblickDatenaufbereitung();
}
