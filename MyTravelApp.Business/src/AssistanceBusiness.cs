/*
 * Creates assistance requests and extracts a town name from a device-formatted address.
 * CreateRequest returns a mock dossier when the configuration asks for mocked services. Otherwise
 * it sends the request through ElmeliaAssistanceService and stores the returned dossier in the
 * DataContext inherited from BusinessBase. GetTownByDevice is independent of the rest and picks
 * its parsing rule by operating system.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MyTravelApp.Data;
using MyTravelApp.Models;
using MyTravelApp.Services;

namespace MyTravelApp.Business
{
    public class AssistanceBusiness : BusinessBase
    {
        public AssistanceBusiness()
        {
        }

        public async Task<BusinessResult<AssistanceDossier>> CreateRequest(AssistanceRequest assistanceRequest)
        {
            if (Configuration.Get().MockServices)
            {
                return new BusinessResult<AssistanceDossier>(await Task.FromResult(AssistanceDossier.Mock(assistanceRequest)));
            }
            var service = new ElmeliaAssistanceService(new Reply.Forms.Services.OSService().GetOS());
            var result = await service.AddAssistance(assistanceRequest);
            // Only a non-null service result is stored and returned, wrapping what AddAsync gives
            // back; otherwise the service error is wrapped, so Shield turns it into a dialog
            // message key.
            if (result.Result != null)
            {
                var assistance = await DataContext.AssistanceDossiers.AddAsync(result.Result);
                return new BusinessResult<AssistanceDossier>(assistance);
            }
            else return new BusinessResult<AssistanceDossier>(result.Error);
        }


        /// <summary>
        /// Any OS type other than iOS and Android skips both cases and yields an empty string.
        /// </summary>
        public string GetTownByDevice(string address, Reply.Forms.Models.OS.Types osTypes)
        {
            var town = string.Empty;
            Regex regex;

            switch (osTypes)
            {
                case Reply.Forms.Models.OS.Types.iOS:
                    // Leading digits go to group 1 and the rest, trimmed, is the town, e.g.
                    // "20100 Milano" gives "Milano".
                    regex = new Regex("(\\d*)(.*)", RegexOptions.Singleline);
                    // On iOS the digits must come first: "Milano 20100" has no leading digits, so
                    // group 2 holds the whole text and the result is "Milano 20100".
                    var match = regex.Match(address);
                    if (match.Success && match.Groups.Count > 2)
                    {
                        town = match.Groups[2].Value.Trim();
                    }

                    break;
                case Reply.Forms.Models.OS.Types.Android:

                    // Text before the first digit run, trimmed, is the town, e.g. "Milano 20100"
                    // gives "Milano".
                    regex = new Regex(@"(\D*)(\d*)", RegexOptions.Singleline);
                    match = regex.Match(address);
                    if (match.Success && match.Groups.Count > 2)
                    {
                        town = match.Groups[1].Value.Trim();
                    }
                    break;
            }
            return town;
        }
    }
}
