/*
 * Returns the running service's current ResetServiceParameters as the result item.
 */
namespace Dorvinor.vgoSSR.ResetService.Management
{
	public class ParametersInfoRequest : ManagementRequest
	{
		public ParametersInfoRequest()
		{
		}

		public override RequestResult Execute()
		{
			return new RequestResult(Service.getResetService().ServiceParameters);
		}
	}
}
