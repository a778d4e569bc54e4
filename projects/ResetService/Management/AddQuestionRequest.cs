/*
 * Adds one system question to the running service's question list and reports success. Any
 * exception from that add reaches the caller.
 */
namespace Dorvinor.vgoSSR.ResetService.Management
{    
    public class AddQuestionRequest: ManagementRequest
    {
        private SystemQuestion m_Question;

        public AddQuestionRequest()
        {

        }

        public SystemQuestion Question
        {
            get { return m_Question; }
            set { m_Question = value; }
        }

        public override RequestResult Execute()
        {
            Service.getResetService().questionList.Add(m_Question);
            return new RequestResult();
        }
    }
}
