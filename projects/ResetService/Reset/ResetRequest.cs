/*
 * Message objects for each step of a reset session, carrying the inputs that ResetInterview reads.
 * All derive from ResetRequest, which stamps the time of construction, and they are shaped for
 * XmlSerializer with fixed type and element names. A start request supplies label, IP address and
 * language, an answer request supplies text or a skip flag, and a finish request supplies either a
 * new password or an unlock-only flag.
 */
using System;
using System.Xml.Serialization;

namespace Dorvinor.vgoSSR.ResetService.Reset {
    public abstract class ResetRequest {
        protected DateTime timeStamp;

        public ResetRequest() {
            // DateTime.Now is local time; XmlSerializer builds the object first, so a TimeStamp
            // element in the XML overwrites this value.
            this.timeStamp = DateTime.Now;
        }

        [ XmlElement( ElementName="TimeStamp" ) ]
        public DateTime TimeStamp {
            get { return this.timeStamp; }
            set { this.timeStamp = value; }
        }
    }

    [ XmlType( TypeName="ResetFinishRequest" ) ]
    public class ResetFinishRequest : ResetRequest {
        protected string newPassword;
		protected bool unlockAccountOnly;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; both fields then keep their
        /// defaults, a null password and false for unlock-only.
        /// </summary>
        public  ResetFinishRequest() {}

        public  ResetFinishRequest(string newPassword) {
            this.newPassword = newPassword;
        }

		/// <summary>
		/// Leaves newPassword null; finalStep passes both values to ResetPassword and, on success,
		/// picks the unlock or the password-change outcome from UnlockAccountOnly.
		/// </summary>
		public  ResetFinishRequest(bool unlockAccountOnly) {
			this.unlockAccountOnly = unlockAccountOnly;
		}

        [ XmlElement( ElementName="NewPassword" ) ]
        public string NewPassword {
            get { return this.newPassword; }
            set { this.newPassword = value; }
        }

		[ XmlElement( ElementName="UnlockAccountOnly" ) ]
		public bool UnlockAccountOnly {
			get { return this.unlockAccountOnly; }
			set { this.unlockAccountOnly = value; }
		}

    }

	[ XmlType( TypeName="ResetNextQuestionRequest" ) ]
    public class ResetNextQuestionRequest : ResetRequest {
        public ResetNextQuestionRequest() { ; }
    }

	[ XmlType( TypeName="ResetAnswerQuestionRequest" ) ]
    public class ResetAnswerQuestionRequest : ResetRequest {
		protected string  answerText;
		protected bool       skip;

						   public ResetAnswerQuestionRequest() { ; }

        /// <summary>
        /// When skip is true, answerStep ignores the answer and only advances the question index.
        /// </summary>
        public  ResetAnswerQuestionRequest(bool skip, string answer) {
			this.skip       = skip;
			this.answerText = answer;
        }

		[ XmlElement( ElementName="Answer" ) ]
		public string Answer {
			get { return this.answerText; }
			set { this.answerText = value; }
		}

		[ XmlElement( ElementName="Skip" ) ]
		public bool Skip {
			get { return this.skip; }
			set { this.skip = value; }
		}

    }

	[ XmlType( TypeName="ResetStartRequest" ) ]
    public class ResetStartRequest : ResetRequest {
		protected string userLabel;
		protected string ipAddress;
		protected string language;

		public  ResetStartRequest() { ; }

        public  ResetStartRequest(string label, string ipAddress, string language) {
			this.userLabel	= label;
			this.ipAddress = ipAddress;
			this.language = language;
        }

		/// <summary>
		/// These properties have no XmlElement attributes, so XmlSerializer uses the property names
		/// as element names.
		/// </summary>
		public string IPAddress {
			get { return this.ipAddress; }
			set { this.ipAddress = value; }
		}


		public string Label {
			get { return this.userLabel; }
			set { this.userLabel = value; }
		}

			public string Language {
			get { return this.language; }
			set { this.language = value; }
		}
    }
}
