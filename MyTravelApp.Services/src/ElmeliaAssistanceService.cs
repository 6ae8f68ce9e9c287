/*
 * Sends policy lookups and assistance-file creation to a remote SOAP command service and turns the
 * event-based replies into Tasks of ServiceResult. Each method picks an action name from the B2B
 * or B2C configuration flag. It then builds a command from a field dictionary and the stored os
 * value through ElmeliaAssistanceRequestUtil, and sends the command's string form through
 * ServicesClient. The completion handler ends the task with the transport error, the error parsed
 * from the SOAP reply, or the extracted policies or dossier. AddPolicy and GetAllPolicies send the
 * same command: one takes its fields from a Policy and the other from plain strings.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MyTravelApp.Models;
using Reply.Forms.Models;
using MyTravelApp.Services.ZALTEZA.Services;
using System.Linq;
using MyTravelApp.Services.ElmeliaAssistance;

namespace MyTravelApp.Services
{
    public class ElmeliaAssistanceService
    {
        public string ResultRequest { get; set; }
        /// <summary>
        /// Passed as the first argument of the command built by each of the three methods.
        /// </summary>
        private OS os;

        public ElmeliaAssistanceService (OS os)
        {
            this.os = os;
        }

        /// <summary>
        /// Looks up policies by the given policy's number and by its first insured person's name
        /// and surname. The result is the policy list extracted from the reply, not the policy that
        /// was passed in.
        /// </summary>
        public Task<ServiceResult<List<Policy>>> AddPolicy(Policy policy)
        {
            var tcs = new TaskCompletionSource<ServiceResult<List<Policy>>>();
            try
            {
                string action = string.Empty;
                // B2B is checked first, so it wins if both flags are set. If neither flag is set,
                // action stays empty and is sent that way.
                if (Models.Configuration.Get().IsB2B)
                {
                    action = "CheckTravelPolicyData";
                }
                else if (Models.Configuration.Get().IsB2C)
                {
                    action = "CheckTravelPolicyDataB2c";
                }

                // The insured list is read with FirstOrDefault, so a policy with no insured throws
                // here, and the catch below turns that into an error result. The product id and
                // IMEI values are the same on every call.
                var assistanceRequest = ElmeliaAssistanceRequestUtil.RequestForCommand
                    (this.os,
                     "0",
                     action,
                     new Dictionary<string, string>() {
                        {"APPs_Product_Id", "2"},
                        {"IMEI", "AAAAAABBCCCCCCE"},
                        {"PolicyNumber", policy.Number},
                        {"SurName", policy.Insured.FirstOrDefault().Surname},
                        {"Name", policy.Insured.FirstOrDefault().Name},
            } );

                var client = new ServicesClient();
                // The command travels as its string form, and the second argument is left null.
                var request = new ServiceCommandRequest(assistanceRequest.ToString(), null);

                // Three outcomes end the task: a transport error, an error parsed from the SOAP
                // reply, or the extracted policy list.
                client.ServiceCommandCompleted += (object source, ServiceCommandCompletedEventArgs args) =>
                    {
                        if (args.Error != null)
                        {
                            tcs.SetResult(new ServiceResult<List<Policy>>(args.Error));
                            return;
                        }

                        // The SOAP message is parsed first, and a non-null Error on it ends the
                        // task even though the transport call succeeded.
                        var assistanceResponse = ElmeliaAssistanceResponseUtil<List<Policy>>.ParseSoapResponse(args.Result.resultMessage);
                        if (assistanceResponse.Error != null)
                        {
                            tcs.SetResult(new ServiceResult<List<Policy>>(assistanceResponse.Error));
                            return;
                        }

                        var policies = ElmeliaAssistanceResponseUtil<List<Policy>>.ExtractPolicies(assistanceResponse.Result);

                        tcs.SetResult(new ServiceResult<List<Policy>>(policies));
                    };

                // This only starts the call, and the handler above finishes the task.
                client.ServiceCommandAsync(request);

            }
            catch (Exception e)
            {
                // Failures while building the command or starting the call land here as an error
                // result instead of being thrown to the caller.
                tcs.SetResult(new ServiceResult<List<Policy>>(e));
            }

            return tcs.Task;
        }

        /// <summary>
        /// Creates an assistance file from the request's event, place, vehicle, contact and cover
        /// data. It returns the single dossier extracted from the reply.
        /// </summary>
        public Task<ServiceResult<AssistanceDossier>> AddAssistance(AssistanceRequest assistanceRequest)
        {
            string action = string.Empty;
            if (Models.Configuration.Get().IsB2B)
            {
                action = "CreateAssistanceFile";
            }
            else if (Models.Configuration.Get().IsB2C)
            {
                action = "CreateAssistanceFileB2c";
            }

            var tcs = new TaskCompletionSource<ServiceResult<AssistanceDossier>>();

            // The command is built outside the try, so an exception while building it reaches the
            // caller directly instead of becoming an error result. The event and journey dates are
            // written as yyyyMMdd, which is a four-digit year, then a two-digit month and day with
            // no separators. CoverBegin and CoverEnd are passed through as given.
            ElmeliaAssistanceRequestUtil assistanceReq = ElmeliaAssistanceRequestUtil.RequestForCommand
                (this.os,
                 "0",
                 action,
                 new Dictionary<string, string>() {
                    {"APPs_Product_Id", "2"},
                    {"FyleType", assistanceRequest.FileType},
                    {"IDProduct",assistanceRequest.IDProduct},
                    {"IDEvent", assistanceRequest.IDEvent},
                    {"MobilePhone",assistanceRequest.MobilePhone},
                    {"Phone",assistanceRequest.Phone}, 
                    {"Surname",assistanceRequest.Surname},
                    {"Name",assistanceRequest.Name},
                    {"IMEIDeviceID", "AAAAAABBCCCCCCE"},
                    {"EventDate",assistanceRequest.Event.ToString("yyyyMMdd")},
                    {"EventCountry",assistanceRequest.Country},
                    {"EventProvince",assistanceRequest.Province}, 
                    {"EventTown",assistanceRequest.Town},	
                    {"EventLocation",assistanceRequest.Location}, 
                    {"EventStreet",assistanceRequest.Address},
                    {"LicencePlate", assistanceRequest.LicensePlate},
                    {"ChassisNumber",assistanceRequest.ChassisNumber},
                    {"Remark",assistanceRequest.Remark},
                    {"AdditionalRemarks",assistanceRequest.AdditionalRemark},
                    {"PolicyNumber",assistanceRequest.Policy},
                    {"CoverBegin",assistanceRequest.CoverBegin},
                    {"CoverEnd",assistanceRequest.CoverEnd},
                    {"JourneyStartDate",assistanceRequest.JourneyStart.ToString("yyyyMMdd")},
                    {"JourneyEndDate",assistanceRequest.JourneyEnd.ToString("yyyyMMdd")},
                } );

            try
            {
                var client = new ServicesClient();
                var request = new ServiceCommandRequest(assistanceReq.ToString(), null);

                client.ServiceCommandCompleted += (object source, ServiceCommandCompletedEventArgs args) =>
                    {
                        if (args.Error != null)
                        {
                            tcs.SetResult(new ServiceResult<AssistanceDossier>(args.Error));
                            return;
                        }

                        // A parsed Error ends the task before any dossier extraction is attempted.
                        var assistanceResponse = ElmeliaAssistanceResponseUtil<AssistanceDossier>.ParseSoapResponse(args.Result.resultMessage);
                        if (assistanceResponse.Error != null)
                        {
                            tcs.SetResult(new ServiceResult<AssistanceDossier>(assistanceResponse.Error));
                            return;
                        }

                        AssistanceDossier assistanceDossier;
                        // Extraction gets its own try because it runs inside the handler, outside
                        // the reach of the outer catch. An exception here would otherwise escape
                        // the handler and leave the task unfinished.
                        try
                        {
                            assistanceDossier = ElmeliaAssistanceResponseUtil<AssistanceDossier>.ExtractAssistanceDossier(assistanceResponse.Result);
                        }
                        catch (Exception e)
                        {
                            // A reply with no dossier, or with more than one, ends as an error too.
                            tcs.SetResult(new ServiceResult<AssistanceDossier>(e));
                            return;
                        }

                        tcs.SetResult(new ServiceResult<AssistanceDossier>(assistanceDossier));
                    };

                // The request is sent asynchronously, and the method returns the pending task at
                // once.
                client.ServiceCommandAsync(request);

            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<AssistanceDossier>(e));
            }

            return tcs.Task;
        }


        /// <summary>
        /// This sends the same command as AddPolicy, but the policy number, name and surname come
        /// straight from the arguments, so no insured list is read.
        /// </summary>
        public Task<ServiceResult<List<Policy>>> GetAllPolicies(string policyNumber, string name, string surname)
        {
            string action = string.Empty;
            if (Models.Configuration.Get().IsB2B)
            {
                action = "CheckTravelPolicyData";
            }
            else if (Models.Configuration.Get().IsB2C)
            {
                action = "CheckTravelPolicyDataB2c";
            }

            var tcs = new TaskCompletionSource<ServiceResult<List<Policy>>>();

            // The argument order is policy number, name, surname, while the fields list SurName
            // before Name. Each value is placed by its key, not by its position.
            ElmeliaAssistanceRequestUtil assistanceReq = ElmeliaAssistanceRequestUtil.RequestForCommand
                (this.os,
                    "0",
                    action,
                    new Dictionary<string, string>() {
                    {"APPs_Product_Id", "2"},
                    {"IMEI", "AAAAAABBCCCCCCE"},
                    {"PolicyNumber", policyNumber},
                    {"SurName", surname},
                    {"Name", name},
            } );

            try
            {
                var client = new ServicesClient();
                var request = new ServiceCommandRequest(assistanceReq.ToString(), null);

                // The handler follows the same order as in AddPolicy: transport error, then parsed
                // SOAP error, then the extracted policies.
                client.ServiceCommandCompleted += (object source, ServiceCommandCompletedEventArgs args) =>
                    {
                        if (args.Error != null)
                        {
                            tcs.SetResult(new ServiceResult<List<Policy>>(args.Error));
                            return;
                        }

                        var assistanceResponse = ElmeliaAssistanceResponseUtil<List<Policy>>.ParseSoapResponse(args.Result.resultMessage);
                        if (assistanceResponse.Error != null)
                        {
                            tcs.SetResult(new ServiceResult<List<Policy>>(assistanceResponse.Error));
                            return;
                        }

                        var policies = ElmeliaAssistanceResponseUtil<List<Policy>>.ExtractPolicies(assistanceResponse.Result);

                        tcs.SetResult(new ServiceResult<List<Policy>>(policies));
                    };

                client.ServiceCommandAsync(request);
            }
            catch (Exception e)
            {
                // Only errors raised while creating the client or starting the call are caught
                // here. Failures while building the command happen before the try.
                tcs.SetResult(new ServiceResult<List<Policy>>(e));
            }

            return tcs.Task;

        }

    }
}
