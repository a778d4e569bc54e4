/*
 * Locks out a user found by SID for the configured number of hours, resets the lockout counter and
 * saves the user. An unknown SID changes nothing.
 */
using System;
namespace Dorvinor.vgoSSR.ResetService.Management
{
	public class LockUserRequest : ManagementRequest
	{
		private string m_szSID;

		public LockUserRequest()
		{
		}

		public string SID
		{
			get { return this.m_szSID; }
			set { this.m_szSID = value; }
		}

		public override RequestResult Execute()
		{
			User oUser = Service.getResetService().findUserBySID(this.m_szSID);

			if (oUser != null)
			{
				try
				{
					// If adding the hours would pass DateTime.MaxValue, MaxValue is used instead.
					oUser.UserLockoutTime = DateTime.Now.AddHours(Service.getResetService().ServiceParameters.UserLockoutHours);
				}
				catch (ArgumentOutOfRangeException)
				{
					oUser.UserLockoutTime = DateTime.MaxValue;
				}
				oUser.UserLockoutCount = 0;

				oUser.StoreUser();
			}

			return new RequestResult();
		}
	}
}
