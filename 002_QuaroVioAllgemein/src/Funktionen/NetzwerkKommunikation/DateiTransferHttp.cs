/*
 * Uploads one file plus extra form fields as a multipart POST and returns the response body as
 * text. Send progress from the HTTP handler is forwarded through fortschrittUploadGeaendert, with
 * this object as sender. A failure that raises HttpRequestException is reported through
 * Fehlermeldungen and turns into an empty result.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Handlers;
using System.Threading.Tasks;

namespace QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation
{
    public class DateiTransferHttp
    {
        public delegate void FortschrittUploadGeaendertEventHandler(object sender, HttpProgressEventArgs e);

        public event FortschrittUploadGeaendertEventHandler fortschrittUploadGeaendert;

        private readonly Uri _serverAdresse;
        /// <summary>
        /// Each pair is a content part and the form field name it is sent under.
        /// </summary>
        private readonly IEnumerable<(HttpContent, string)> _parameterUebergabe;
        private readonly StreamContent _streamContemt;
        private readonly string _nameParameterDatei;
        private readonly string _nameParameterDateiName;
        private readonly WebProxy _proxyEinstellungen;

        public DateiTransferHttp(
            Uri adresseServer,
            IEnumerable<(HttpContent, string)> uebergabeParameter,
            StreamContent stromDatei,
            string nameParameterDatei,
            string nameParameterDateiName,
            WebProxy proxyEinstellungen)
        {
            _serverAdresse = adresseServer;
            _parameterUebergabe = uebergabeParameter;
            _streamContemt = stromDatei;
            _nameParameterDatei = nameParameterDatei;
            _nameParameterDateiName = nameParameterDateiName;

            _proxyEinstellungen = proxyEinstellungen;
        }

        public async Task<string> starteDateiTransferAsync()
        {
            // ProgressMessageHandler wraps the inner handler so that upload progress is reported
            // while the request body is sent; the proxy applies to this client only.
            var flu = new ProgressMessageHandler(new HttpClientHandler
            {
                Proxy = _proxyEinstellungen
            });
            flu.HttpSendProgress += benachrichtigungFortschritt_HttpSendProgress;
            string antwort = string.Empty;

            using (HttpClient client = new HttpClient(flu))
            {
                // Disposing the form also disposes every part added to it, including the file
                // stream content passed into the constructor.
                using (MultipartFormDataContent formData = new MultipartFormDataContent())
                {
                    foreach (var item in _parameterUebergabe)
                    {
                        var parameterContent = item.Item1;
                        var nameParameter = item.Item2;
                        formData.Add(parameterContent, nameParameter);
                    }
                    formData.Add(_streamContemt, _nameParameterDatei, _nameParameterDateiName);

                    try
                    {
                        HttpResponseMessage response = await client.PostAsync(_serverAdresse, formData);
                        // A non-success status throws HttpRequestException here and lands in the
                        // catch below, so both an error and an empty body return an empty string.
                        response.EnsureSuccessStatusCode();
                        antwort =  await response.Content.ReadAsStringAsync();
                    }
                    catch (HttpRequestException he)
                    {
                        // Only HttpRequestException is handled; other exceptions, such as a
                        // cancelled or timed-out request, reach the caller.
                        Fehlermeldungen.meldungNormal<HttpRequestException>(he);
                        return string.Empty;
                    }
                    return antwort;
                }
            }
        }

        private void benachrichtigungFortschritt_HttpSendProgress(object sender, HttpProgressEventArgs e)
        {
            this.fortschrittUploadGeaendert?.Invoke(this, e);
        }
    }
}
