/*
 * Stores the ACL array for one question GUID in the running service's question ACL list. It
 * replaces any entry already kept under that GUID.
 */
using System;
using System.Collections.Generic;
using Dorvinor.vgoSSR.Connectors;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class AddQuestionAclRequest: ManagementRequest
    {
        private SSPRAcl[] m_Acl;
        private string m_Guid;

        public AddQuestionAclRequest()
        {

        }

        public SSPRAcl[] Acl
        {
            get { return m_Acl; }
            set { m_Acl = value; }
        }

        public string GUID
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }        

		public override RequestResult  Execute()
		{
			// A NotImplementedException from the list is swallowed, so the request still reports
			// success.
			try
			{
				SystemQuestionAclList list = Service.getResetService().SystemQuestionAclInformation;
                // Removing first turns the add into a replace when the GUID is already present.
                if (list.ContainsKey(m_Guid))
                {
					list.Remove(m_Guid);
                }
				list.Add(m_Guid, m_Acl);
			}
			catch (System.NotImplementedException)
			{
			}
 			return new RequestResult();
		}
    }
}
