/*
 * Service response with no data of its own; the two-argument constructor marks failure with an
 * error and its detail.
 */
using System;

using System.Web;

using System.Data.Linq;

using NLog;
using EasySales;

namespace Zalnorex.Database
{
    [Serializable]
    public class ValidationResponse : ServiceResponse
    {

        public ValidationResponse() : base()
        {
        }

		public ValidationResponse(string error, string errorDetail) : base()
        {
			HadErrors = true;
			ErrorMessage = error;
			ErrorDetail = errorDetail;
        }

    }
}
