/*
 * Presents one reset session as an XML-serializable record: each property reads through to the
 * wrapped ResetInterview, and several are written under other element names, such as UserLabel and
 * ResetInterviewWeight.
 */
using System;
using System.Xml.Serialization;

using Dorvinor.vgoSSR.ResetService.Reset;

namespace Dorvinor.vgoSSR.ResetService.Management
{
    public class ResetSessionData
    {
        /// <summary>
        /// Every getter reads through this field, so an instance must be built with the session
        /// constructor before any property is read.
        /// </summary>
        private ResetInterview resetSession;

        public ResetSessionData() { }
        public ResetSessionData(ResetInterview session)
        {
            this.resetSession = session;
        }

        [XmlElement(ElementName="UserLabel")]
        public string User
        {
            get { return this.resetSession.User.Label; }
            // XmlSerializer writes only public properties that have both a getter and a setter, so
            // these empty setters let the values be written; any value assigned during
            // deserialization is dropped.
            set { }
        }

        [XmlElement(ElementName = "SessionStart")]
        public DateTime SessionStart
        {
            get { return this.resetSession.SessionStart; }
            set { }
        }

        [XmlElement(ElementName="SessionEnd")]
        public DateTime SessionEnd
        {
            get { return this.resetSession.SessionEnd; }
            set { }
        }

        [XmlElement(ElementName = "ResetInterviewWeight")]
        public int ProgressWeight
        {
            get { return this.resetSession.ProgressWeight; }
            set { }
        }

        [XmlElement(ElementName = "ResetInterviewState")]
        public ResetState State
        {
            get { return this.resetSession.State; }
            set { }
        }

        public string HostAddress
        {
            get { return this.resetSession.HostAddress; }
            set { }
        }

    }
}
