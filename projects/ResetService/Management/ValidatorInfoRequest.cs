/*
 * Reports the validators in ValidatorHelper.ValidatorNames as strings joined with a bar, so a pair
 * with key "K" and value "V" becomes "K|V".
 */
using System;
using System.Collections.Generic;

using SSPRHelper;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class ValidatorInfoRequest : ManagementRequest
    {
        public override RequestResult Execute()
        {
            List<String> req = new List<String>();
            foreach (KeyValuePair<String, String> pair in ValidatorHelper.ValidatorNames)
            {
                req.Add(pair.Key + "|" + pair.Value);
            }
            return new RequestResult(req);
        }
    }
}
