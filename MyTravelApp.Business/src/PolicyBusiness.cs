/*
 * Manages travel insurance policies in a local store reached through DataContext, and calls a
 * remote assistance service unless configuration turns on mock services. RegisterPolicy sends a
 * policy to the service and writes the matching policy it returns into the local tables. An
 * existing row is updated; a new one is inserted together with its insured people, warranties and
 * product events, each linked by policy number. ExistsActivePolicies and GetPolicies first require
 * a registered user from UserBusiness. The per-policy lookups filter the child tables by
 * PolicyNumber, and RemovePolicyAsync uses them to delete the children before the policy row.
 */
using MyTravelApp.Business.Exceptions;
using MyTravelApp.Data;
using MyTravelApp.Models;
using MyTravelApp.Services;
using SQLite.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace MyTravelApp.Business
{
    public class PolicyBusiness : BusinessBase
    {
        public PolicyBusiness()
        { }

        /// <summary>
        /// When mocking, the model comes back unchanged; otherwise the result is the service's
        /// policy whose Number equals model.Number, or the service error when the returned list is
        /// null or empty.
        /// </summary>
        public async Task<BusinessResult<Policy>> RegisterPolicy(Policy model)
        {
            BusinessResult<Policy> result = null;

            if (Configuration.Get().MockServices == true)
            {
                result = new BusinessResult<Policy>(model);
            }
            else
            {

                ServiceResult<List<Policy>> r = await new ElmeliaAssistanceService(new Reply.Forms.Services.OSService().GetOS()).AddPolicy(model);

                if (r.Result != null && r.Result.Count > 0)
                {
                    Policy policy = r.Result.Where(x => x.Number == model.Number)?.FirstOrDefault();

                    // Existence is checked by number in the local table, and an existing policy is
                    // only updated, so its insured, warranty and event rows are not added again.
                    if (DataContext.Policies.Where(x => x.Number == model.Number).FirstOrDefault() != null)
                    {
                        // Both branches copy the product ID and logo bytes from nested objects
                        // onto flat properties of the policy before it is saved.
                        if (policy.Unity != null && policy.Unity.Product != null)
                            policy.ProductID = policy.Unity.Product.ID;

                        if (policy.Agency != null && policy.Agency.Logo != null)
                            policy.Logo = policy.Agency.Logo.Bytes;

                        await DataContext.Policies.UpdateAsync(policy);
                    }
                    else
                    {
                        if (policy.Unity != null && policy.Unity.Product != null)
                            policy.ProductID = policy.Unity.Product.ID;

                        if (policy.Agency != null && policy.Agency.Logo != null)
                            policy.Logo = policy.Agency.Logo.Bytes;

                        await DataContext.Policies.AddAsync(policy);

                        // Each child row gets the policy's Number so the ByPolicy queries below
                        // can find it later.
                        foreach (var insured in policy.Insured)
                        {
                            insured.PolicyNumber = policy.Number;
                            await DataContext.Insureds.AddAsync(insured);
                        }

                        foreach (var warranty in policy.Warranties)
                        {
                            warranty.PolicyNumber = policy.Number;
                            await DataContext.Warranties.AddAsync(warranty);
                        }

                        // Events come from the policy's product and are stored only when the
                        // product and its Events list are present.
                        if (policy.Unity != null && policy.Unity.Product != null && policy.Unity.Product.Events != null)
                        {
                            foreach (var ev in policy.Unity.Product.Events)
                            {
                                ev.PolicyNumber = policy.Number;
                                await DataContext.Events.AddAsync(ev);
                            }
                        }
                    }

                    result = new BusinessResult<Policy>(policy);
                    policy = null;
                }
                else
                    result = new BusinessResult<Policy>(r.Error);
            }

            return result;
        }

        public async Task<BusinessResult<bool>> ExistsActivePolicies()
        {
            // Starts as false, so a missing user or an empty local policy table gives false rather
            // than an error.
            BusinessResult<bool> result = new BusinessResult<bool>(false);

            BusinessResult<User> user = await new UserBusiness().GetExisting();

            if (user.Result != null)
            {
                List<Policy> policies = null;

                // Only the first stored policy's number, together with the user's name and
                // surname, is sent to fetch the full list of policies.
                var p = DataContext.Policies.FirstOrDefault();
                if (p != null)
                {
                    if (Configuration.Get().MockServices == true)
                    {
                        policies = new List<Policy>();

                        policies.Add(Policy.Mock());
                    }
                    else
                    {
                        ServiceResult<List<Policy>> r = await new ElmeliaAssistanceService(new Reply.Forms.Services.OSService().GetOS()).GetAllPolicies(p.Number, user.Result.Name, user.Result.Surname);

                        if (r.Result != null)
                        {
                            policies = r.Result;
                        }
                        else
                        {
                            result = new BusinessResult<bool>(r.Error);
                        }
                    }

                    if (policies != null)
                    {
                        // A policy is active when now lies between ValidFrom and ExpiresOn, both
                        // ends included; a date without a time converts to midnight, so an
                        // ExpiresOn of a given day no longer matches later on that same day.
                        result = new BusinessResult<bool>(policies.Any(x => Convert.ToDateTime(x.ValidFrom) <= DateTime.Now && Convert.ToDateTime(x.ExpiresOn) >= DateTime.Now));
                    }
                }

            }

            return result;
        }

        public async Task<BusinessResult<List<Policy>>> GetPolicies()
        {

            BusinessResult<User> user = await new UserBusiness().GetExisting();

            if (user.Result != null)
            {
                // Returns every locally stored policy, with no filtering by user.
                return new BusinessResult<List<Policy>>(DataContext.Policies.ToList());
            }

            return new BusinessResult<List<Policy>>(new NotRegisteredException());
        }

        public async Task<BusinessResult<List<Insured>>> GetInsuredByPolicy(string policyNumber)
        {
            BusinessResult<List<Insured>> result = null;

            var p = DataContext.Insureds.Where(x => x.PolicyNumber == policyNumber).ToList();

            // An empty match becomes a NoInsuredException result instead of an empty list.
            if (p.Count > 0)
            {
                result = new BusinessResult<List<Insured>>(p);
            }
            else
            {
                result = new BusinessResult<List<Insured>>(new NoInsuredException());
            }

            return result;
        }

        public async Task<BusinessResult<List<Warranty>>> GetWarrantiesByPolicy(string policyNumber)
        {
            BusinessResult<List<Warranty>> result = null;

            var p = DataContext.Warranties.Where(x => x.PolicyNumber == policyNumber).ToList();

            // As with insured people, no matching warranties gives a NoWarrantyException result.
            if (p.Count > 0)
            {
                result = new BusinessResult<List<Warranty>>(p);
            }
            else
            {
                result = new BusinessResult<List<Warranty>>(new NoWarrantyException());
            }

            return result;
        }

        public async Task<BusinessResult<List<Event>>> GetEventsByPolicy(string policyNumber)
        {
            // Unlike the two lookups above, no matching events gives an empty list, not an error.
            return new BusinessResult<List<Event>>(DataContext.Events.Where(x => x.PolicyNumber == policyNumber).ToList());
        }

        public async Task<Policy> RemovePolicyAsync(Policy policy)
        {
            // The lookup is not awaited; reading .Result waits for it, and a null inner Result
            // means the lookup reported that no insured rows were found.
            var insured = GetInsuredByPolicy(policy.Number);
            if (insured.Result.Result != null)
            {
                foreach (var i in insured.Result.Result)
                {

                    await DataContext.Insureds.DeleteAsync(i);
                }
            }

            var events = GetEventsByPolicy(policy.Number);
            // The events lookup wraps a list, possibly empty, instead of an error, so it is
            // iterated without a null check.
            foreach (var e in events.Result.Result)
                await DataContext.Events.DeleteAsync(e);

            var warranties = GetWarrantiesByPolicy(policy.Number);
            if (warranties.Result.Result != null)
            {
                foreach (var w in warranties.Result.Result)
                    await DataContext.Warranties.DeleteAsync(w);
            }

            // The policy row is deleted last, after its children, and whatever DeleteAsync returns
            // is passed back.
            return await DataContext.Policies.DeleteAsync(policy);
        }
    }
}
