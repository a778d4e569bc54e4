namespace DataSets
{
	/// <summary>
	/// One user as the storage media read and write it: the user's information row and the
	/// hashed answers to the user's questions.
	/// </summary>
	public class CUserInformation
	{
		public UserInformationDataSet m_UserInformationDataSet;
		public UserQuestionInformationDataSet m_UserQuestionDataSet;
	}
}
