/*
 * Applies incoming ResetServiceParameters to the running service, either for logging alone or for
 * everything but logging, as ParametersFilter chooses. Any other filter value changes nothing.
 */
namespace Dorvinor.vgoSSR.ResetService.Management
{
	public class ModifyServiceParametersRequest : ManagementRequest
	{
		protected ResetServiceParameters m_parameters;
		protected ModifyServiceParametersFilter m_filter;

		public ModifyServiceParametersRequest()
		{
		}

		public ResetServiceParameters Parameters
		{
			get { return this.m_parameters; }
			set { this.m_parameters = value; }
		}

		public ModifyServiceParametersFilter ParametersFilter
		{
			get { return this.m_filter; }
			set { this.m_filter = value; }
		}

		public override RequestResult Execute()
		{
			if (m_filter == ModifyServiceParametersFilter.LoggingOnly)
			{
				ResetServiceParameters oCurrent = Service.getResetService().ServiceParameters;
				oCurrent.Logging = this.m_parameters.Logging;
				// The object is assigned back so the change passes through the ServiceParameters
				// setter.
				Service.getResetService().ServiceParameters = oCurrent;
			}
			else if (m_filter == ModifyServiceParametersFilter.ServiceOnly)
			{
				// Keeps the current logging settings, so this path never changes them.
				this.m_parameters.Logging = Service.getResetService().ServiceParameters.Logging;
				Service.getResetService().ServiceParameters = this.m_parameters;
			}

			return new RequestResult();

		}
	}
}
