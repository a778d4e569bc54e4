/*
 * Base class for reset-session searches. Subclasses implement search and can use GetSortString to
 * build a storage sort clause and CopyDataSetToList to turn a ResetInformationDataSet into
 * ResetSessionData wrappers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DataSets;
using PresistenceStorage;
using StorageInterface;
using Dorvinor.vgoSSR.ResetService.Reset;

namespace Dorvinor.vgoSSR.ResetService.Management
{
	public abstract class ResetSearchCriteria
	{
		public ResetSearchCriteria()
		{}

		public abstract List<ResetSessionData> search(ResetsInfoRequest oRequest);

		/// <summary>
		/// Every order except DateTime breaks ties by newest StartTime first, and State and Score
		/// sort by user name before time. For example, Score descending gives "Weight DESC,
		/// UserNameSelect, StartTime DESC". Any unlisted value throws ArgumentException.
		/// </summary>
		protected static string GetSortString(ResetsInfoRequest.SortResetBy oSort, bool bAscending)
		{
			switch (oSort)
			{
				case ResetsInfoRequest.SortResetBy.DateTime:
					if (bAscending)
						return "StartTime";
					else
						return "StartTime DESC";
				case ResetsInfoRequest.SortResetBy.HostAddress:
					if (bAscending)
						return "HostAddress, StartTime DESC";
					else
						return "HostAddress DESC, StartTime DESC";
				case ResetsInfoRequest.SortResetBy.State:
					if (bAscending)
						return "State, UserNameSelect, StartTime DESC";
					else
						return "State DESC, UserNameSelect, StartTime DESC";
				case ResetsInfoRequest.SortResetBy.Score:
					if (bAscending)
						return "Weight, UserNameSelect, StartTime DESC";
					else
						return "Weight DESC, UserNameSelect, StartTime DESC";
				case ResetsInfoRequest.SortResetBy.Username:
					if (bAscending)
						return "UserNameSelect, StartTime DESC";
					else
						return "UserNameSelect DESC, StartTime DESC";
				default:
					throw new ArgumentException();
			}
		}

		protected void CopyDataSetToList(ResetInformationDataSet oDataSet,
			List<ResetSessionData> ODestinationList)
		{
			// Rows are appended in dataset order, so the storage sort carries into the list, and
			// the list is added to rather than cleared.
			for (int i = 0; i < oDataSet.ResetInformation.Count; i++)
			{
				ResetInterview oResetSession = new ResetInterview();
				// Looks up the SID from the user name for each row; when it cannot be resolved,
				// the user is kept with an empty SID instead of dropping the row.
				try
				{
					oResetSession.User = new User(oDataSet.ResetInformation[i].UserNameSelect,
						UnManagedWindowsSDK.UnManagedWindowsFunctions.GetAccountSid(
							oDataSet.ResetInformation[i].UserNameSelect));
				}
				catch
				{
					oResetSession.User = new User(oDataSet.ResetInformation[i].UserNameSelect, "");
				}
				oResetSession.SessionStart = oDataSet.ResetInformation[i].StartTime;
				oResetSession.SessionEnd = oDataSet.ResetInformation[i].EndTime;
				oResetSession.ProgressWeight = oDataSet.ResetInformation[i].Weight;
				// The stored integer state is cast directly to ResetState.
				oResetSession.State = (ResetState)oDataSet.ResetInformation[i].State;
				oResetSession.HostAddress = oDataSet.ResetInformation[i].HostAddress;

				ODestinationList.Add(new ResetSessionData(oResetSession));
			}
		}

	}
}
