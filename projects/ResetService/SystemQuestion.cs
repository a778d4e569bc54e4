/*
 * Keeps the system's security questions in memory and mirrors changes to persistent storage. Each
 * question has a GUID shared by its language-neutral form and its translations. It also has an
 * instance GUID, unique per stored row, that serves as the dictionary key; the neutral form uses
 * its GUID as its instance GUID. Add, modify and disable write to storage first and then change
 * memory, while loading reads every stored row. The required and optional views are built lazily
 * and dropped on every change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Principal;
using Dorvinor.vgoSSR.Connectors;
using StorageInterface;
using PresistenceStorage;
using DataSets;
using UnManagedWindowsSDK;
using SSPRHelper;
using System.Xml.Serialization;

namespace Dorvinor.vgoSSR.ResetService
{
    /// <summary>
    /// Enumerating yields questions in hash table order, which is neither insertion nor storage
    /// order.
    /// </summary>
    [XmlType(TypeName = "QuestionList")]
    public class SystemQuestionList : IEnumerable
    {
        /// <summary>
        /// Maps the instance GUID in string form to its SystemQuestion, for neutral and translated
        /// questions alike.
        /// </summary>
        private IDictionary interviewQuestions;
        /// <summary>
        /// Null means the view must be rebuilt. Every change to the dictionary sets both views back
        /// to null.
        /// </summary>
        private IList requiredQuestions;
        private IList optionalQuestions;

        public SystemQuestionList()
        {
            interviewQuestions = new Hashtable();
            requiredQuestions = null;
            optionalQuestions = null;
        }

        public int Count
        {
            get { return interviewQuestions.Count; }
        }

        /// <summary>
        /// Returns a new array on each call, holding questions whose language is exactly the empty
        /// string. The property is not serialized.
        /// </summary>
        [XmlIgnore]
        public SystemQuestion[] NeutralQuestions
        {
            get
            {
                List<SystemQuestion> list = new List<SystemQuestion>();
                foreach (SystemQuestion question in interviewQuestions.Values)
                {
                    if (question.Language == String.Empty)
                    {
                        list.Add(question);
                    }
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Built from the dictionary on the first read after a change and then reused, so callers
        /// get the same list object until the next change.
        /// </summary>
        public IList RequiredQuestions
        {
            get
            {
                if (requiredQuestions == null)
                {
                    requiredQuestions = new ArrayList(interviewQuestions.Count);
                    foreach (SystemQuestion q in interviewQuestions.Values)
                    {
                        // Null entries are skipped, and each non-null question lands in exactly
                        // one of the required and optional views.
                        if (q != null && q.Required)
                        {
                            requiredQuestions.Add(q);
                        }
                    }
                }
                return requiredQuestions;
            }
        }

        public IList OptionalQuestions
        {
            get
            {
                if (optionalQuestions == null)
                {
                    optionalQuestions = new ArrayList(interviewQuestions.Count);
                    foreach (SystemQuestion q in interviewQuestions.Values)
                    {
                        if (q != null && !q.Required)
                        {
                            optionalQuestions.Add(q);
                        }
                    }
                }
                return optionalQuestions;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return interviewQuestions.Values.GetEnumerator();
        }

        /// <summary>
        /// The row is stored before the in-memory insert, so a storage error leaves the dictionary
        /// untouched. The caller's object itself becomes the held question and is returned.
        /// </summary>
        public SystemQuestion Add(SystemQuestion q)
        {
            // A neutral question reuses its GUID as its instance GUID, while each translation gets
            // a fresh one. For example, a neutral form and a French form of one question sit under
            // two different keys.
            q.InstanceGUID = (q.Language == String.Empty ? q.GUID : Guid.NewGuid());
            try
            {
                SystemQuestionDataSet dsQuestion = new SystemQuestionDataSet();
                SystemQuestionDataSet.SystemQuestionRow row = dsQuestion.SystemQuestion.NewSystemQuestionRow();
                row.AnswerAttribute = q.AnswerAttribute;
                row.AnswerSource = (int)q.AnswerSource;
                row.CorrectResponseWeight = q.CorrectResponseWeight;
                // Status is saved as its number in text form; the loader also accepts boolean
                // text.
                row.DisableState = ((int)q.Status).ToString();
                row.ExternalValidator = q.ExternalValidator;
                row.Flags = (uint)q.Options;
                row.Language = q.Language;
                row.MinLength = q.MinLength;
                row.QuestionText = q.QuestionText;
                row.QUID = q.GUID.ToString();
                row.RegExp = q.RegExp;
                row.Required = q.Required;
                row.SystemQUID = q.InstanceGUID.ToString();
                row.WrongResponseWeight = q.WrongResponseWeight;
                dsQuestion.SystemQuestion.AddSystemQuestionRow(row);

                CPresistenceStorage p = new CPresistenceStorage();
                p.ModifySystemQuestions(ref dsQuestion);
                // Hashtable.Add throws ArgumentException when the key is already present, for
                // example for a second neutral question with the same GUID.
                interviewQuestions.Add(row.SystemQUID, q);
                // Both views are dropped so the next read includes the new question.
                requiredQuestions = null;
                optionalQuestions = null;
                return q;
            }
            catch (CPresistenceStorageExceptions ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This appends to the existing dictionary without clearing it. Calling it twice throws on
        /// the first duplicate key. Each added question resets the cached required and optional
        /// lists.
        /// </summary>
        public void GetTheSystemQuestions()
        {
            try
            {
                CPresistenceStorage p = new CPresistenceStorage();
                SystemQuestionDataSet dsQuestion = new SystemQuestionDataSet();
                p.GetSystemQuestion(ref dsQuestion, String.Empty, String.Empty);
                foreach (SystemQuestionDataSet.SystemQuestionRow row in dsQuestion.SystemQuestion)
                {
                    SystemQuestion q = new SystemQuestion();
                    // new Guid throws FormatException on a malformed QUID. Only storage exceptions
                    // are caught here, so that error stops the load partway.
                    q.GUID = new Guid(row.QUID);
                    q.AnswerSource = (AnswerSource)row.AnswerSource;
                    q.CorrectResponseWeight = row.CorrectResponseWeight;
                    q.ExternalValidator = (!row.IsExternalValidatorNull() ? row.ExternalValidator : String.Empty);
                    // A row without a system QUID falls back to its QUID, the same rule Add uses
                    // for neutral questions.
                    q.InstanceGUID = (!row.IsSystemQUIDNull() ? new Guid(row.SystemQUID) : q.GUID);
                    // A null language maps to the empty string, which makes the row a neutral
                    // question.
                    q.Language = (row.IsLanguageNull() ? String.Empty : row.Language);
                    q.QuestionText = row.QuestionText;
                    q.Required = row.Required;
                    q.WrongResponseWeight = row.WrongResponseWeight;

                    // The optional columns below are copied only when present. Otherwise the field
                    // defaults stay, such as MinLength 1 and an empty RegExp.
                    if (!row.IsAnswerAttributeNull())
                    {
                        q.AnswerAttribute = row.AnswerAttribute;
                    }
                    if (!row.IsMinLengthNull())
                    {
                        q.MinLength = row.MinLength;
                    }
                    if (!row.IsFlagsNull())
                    {
                        q.Options = (QuestionOptions)row.Flags;
                    }
                    if (!row.IsRegExpNull())
                    {
                        q.RegExp = row.RegExp;
                    }
                    if (!row.IsDisableStateNull())
                    {
                        // A numeric value is the QuestionStatus number, as written by Add and
                        // modify.
                        if (Helper.IsNumber(row.DisableState))
                        {
                            q.Status = (QuestionStatus)int.Parse(row.DisableState);
                        }
                        else
                        {
                            // Non-numeric text is read as a boolean. "True" (true.ToString())
                            // means Disabled, and any other text means Available.
                            q.Status =
                                (row.DisableState == true.ToString() ?
                                QuestionStatus.Disabled : QuestionStatus.Available);
                        }
                    }
                    // The key is the instance GUID string, the same key Add uses.
                    interviewQuestions.Add(q.InstanceGUID.ToString(), q);
                    requiredQuestions = null;
                    optionalQuestions = null;
                }
            }
            catch (CPresistenceStorageExceptions ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up only the neutral form of the question and deletes its stored row by instance
        /// GUID. The object stays in the dictionary, is marked Disabled, and is returned. An
        /// unknown GUID returns null without touching storage.
        /// </summary>
        public SystemQuestion disable(Guid oGuid)
        {
            SystemQuestion q = find(oGuid, String.Empty);
            if (q != null)
            {
                try
                {
                    StringCollection paramQuestionCollection = new StringCollection();
                    paramQuestionCollection.Add(q.InstanceGUID.ToString());
                    CPresistenceStorage p = new CPresistenceStorage();
                    p.DeleteSystemQuestion(paramQuestionCollection);
                }
                catch (CPresistenceStorageExceptions ex)
                {
                    throw ex;
                }
                // The status changes only after the delete succeeded, because a storage error
                // propagates first.
                q.Status = QuestionStatus.Disabled;
                requiredQuestions = null;
                optionalQuestions = null;
            }
            return q;
        }

        /// <summary>
        /// Works on memory only. The GUID is used directly as the dictionary key, so it matches an
        /// instance GUID, which for a neutral question equals its question GUID. Returns null when
        /// the key is absent.
        /// </summary>
        public SystemQuestion remove(Guid theGuid)
        {
            SystemQuestion q = (SystemQuestion)interviewQuestions[theGuid.ToString()];
            if (q != null)
            {
                interviewQuestions.Remove(theGuid.ToString());
                requiredQuestions = null;
                optionalQuestions = null;
            }
            return q;
        }

        /// <summary>
        /// Matches on GUID and language. With no match, the question is added as new. Otherwise the
        /// stored row is rewritten under the existing instance GUID, and the held object takes the
        /// new values and is returned in place of the argument.
        /// </summary>
        public SystemQuestion modify(SystemQuestion q)
        {
            SystemQuestion question = find(q.GUID, q.Language);
            if (question == null)
            {
                return Add(q);
            }
            else
            {
                // Reusing the held instance GUID keeps the stored row and the dictionary key the
                // same, so the full update below copies an identical instance GUID.
                q.InstanceGUID = question.InstanceGUID;
                try
                {
                    SystemQuestionDataSet dsQuestion = new SystemQuestionDataSet();
                    SystemQuestionDataSet.SystemQuestionRow row = dsQuestion.SystemQuestion.NewSystemQuestionRow();
                    row.QuestionText = q.QuestionText;
                    row.AnswerSource = (int)q.AnswerSource;
                    row.ExternalValidator = q.ExternalValidator;
                    row.CorrectResponseWeight = q.CorrectResponseWeight;
                    row.AnswerAttribute = q.AnswerAttribute;
                    row.Required = q.Required;
                    row.Language = q.Language;
                    row.DisableState = ((int)q.Status).ToString();
                    row.WrongResponseWeight = q.WrongResponseWeight;
                    row.QUID = q.GUID.ToString();
                    row.SystemQUID = q.InstanceGUID.ToString();
                    row.Flags = (uint)q.Options;
                    row.MinLength = q.MinLength;
                    row.RegExp = q.RegExp;
                    dsQuestion.SystemQuestion.AddSystemQuestionRow(row);

                    CPresistenceStorage p = new CPresistenceStorage();
                    p.ModifySystemQuestions(ref dsQuestion);
                }
                catch (CPresistenceStorageExceptions ex)
                {
                    throw ex;
                }
                // Memory changes only after storage accepted the row.
                question.update(q);
                requiredQuestions = null;
                optionalQuestions = null;
                return question;
            }
        }


        public SystemQuestion find(SystemQuestion q)
        {
            return find(q.GUID, q.Language);
        }

        /// <summary>
        /// A linear scan. The language comparison ignores case, so "DE" finds a question stored as
        /// "de".
        /// </summary>
        public SystemQuestion find(Guid guid, string langCode)
        {
            foreach (SystemQuestion q in interviewQuestions.Values)
            {
                if (q.GUID == guid && q.Language.Equals(langCode, StringComparison.InvariantCultureIgnoreCase))
                {
                    return q;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the variant whose language is exactly langCode if there is one, otherwise the
        /// neutral variant, otherwise null. This comparison is case-sensitive, unlike find.
        /// Example: with neutral and "fr" forms, "fr" returns the French one and "es" returns the
        /// neutral one.
        /// </summary>
        public SystemQuestion GetLocalizedQuestion(Guid questionGuid, string langCode)
        {
            SystemQuestion neutral = null;
            foreach (SystemQuestion q in interviewQuestions.Values)
            {
                if (q.GUID == questionGuid)
                {
                    // A language match replaces a neutral pick made earlier, but a neutral form
                    // never replaces a language match or an earlier neutral pick.
                    if (q.Language == langCode || (q.Language == String.Empty && neutral == null))
                    {
                        neutral = q;
                    }
                }
            }
            return neutral;
        }

        public SystemQuestion[] GetLocalizedQuestions(string langCode)
        {
            return GetLocalizedQuestions(langCode, true);
        }

        /// <summary>
        /// Walks each neutral question and picks its variant for langCode. When useNeutralIfMissing
        /// is false, questions with no variant in that language are left out. Translations have
        /// their non-text settings refreshed from the neutral form, which changes the held objects.
        /// An empty langCode returns the neutral questions unchanged.
        /// </summary>
        public SystemQuestion[] GetLocalizedQuestions(string langCode, bool useNeutralIfMissing)
        {
            List<SystemQuestion> list = new List<SystemQuestion>();
            foreach (SystemQuestion neutral in NeutralQuestions)
            {
                SystemQuestion q = GetLocalizedQuestion(neutral.GUID, langCode);
                if (q.Language == langCode || useNeutralIfMissing)
                {
                    if (q.Language == langCode && !String.IsNullOrEmpty(langCode))
                    {
                        q.UpdateFromNeutralQuestion(neutral);
                    }
                    list.Add(q);
                }
            }
            return list.ToArray();
        }

        public class UnknownQuestionException : InvalidOperationException
        {
            public UnknownQuestionException() { }
            public UnknownQuestionException(String message) : base(message) { }
            /// <summary>
            /// The message is the question's instance GUID in string form.
            /// </summary>
            public UnknownQuestionException(SystemQuestion question) : base(question.InstanceGUID.ToString()) { }
        }
    }

    // This is used to hold clone information from the database
    //  or XML
    [Serializable]
    [XmlType(TypeName = "SystemQuestion")]
    public class SystemQuestion : ICloneable
    {
        protected bool m_bRequired;
        protected AnswerSource m_nAnswerSource;
        protected int m_nCorrectResponseWeight;
        /// <summary>
        /// The default minimum answer length, used when storage has no value.
        /// </summary>
        protected int m_nMinLength = 1;
        protected QuestionOptions m_nFlags;
        protected QuestionStatus m_nStatus;
        /// <summary>
        /// Stays empty until Add or the loader assigns it.
        /// </summary>
        protected Guid m_oInstanceGUID = Guid.Empty;
        protected Guid m_oGuid = Guid.Empty;
        protected int m_nWrongResponseWeight;
        protected string m_strAnswerAttribute;
        protected string m_strAsmFullName;
        protected string m_strQuestionText;
        protected string m_strRegExp = String.Empty;
        /// <summary>
        /// The empty string marks the language-neutral form; translations carry a language code.
        /// </summary>
        protected string m_strLanguage = String.Empty;
        protected string m_strTag = String.Empty;

        public SystemQuestion()
        {
        }

        public SystemQuestion(Guid oGuid)
        {
            m_oGuid = oGuid;
        }

        /// <summary>
        /// Turns a Question into a new neutral, required, user-supplied question with a fresh
        /// random GUID, so each call yields a distinct question. The Question's ID survives only as
        /// the tag.
        /// </summary>
        public SystemQuestion(Question q)
        {
            m_bRequired = true;
            m_nAnswerSource = AnswerSource.UserSupplied;
            m_nStatus = QuestionStatus.Available;
            m_oGuid = Guid.NewGuid();
            m_strQuestionText = q.QuestionText;
            m_strTag = q.QuestionID;
            m_nCorrectResponseWeight = q.CorrectResponseWeight;
            m_nWrongResponseWeight = q.WrongResponseWeight;
            m_nMinLength = q.MinLength;
            m_strRegExp = q.RegularExpression;
        }
        #region ICloneable Members

        /// <summary>
        /// A shallow copy; since every field is a value type or a string, the clone shares nothing
        /// mutable with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        // Copies the parameter object values to this one
        public void update(SystemQuestion question)
        {
            InternalUpdate(question, true);
        }

        /// <summary>
        /// Keeps this question's text, language and instance GUID and takes every other setting
        /// from the given one, so a translation follows its neutral form.
        /// </summary>
        public void UpdateFromNeutralQuestion(SystemQuestion question)
        {
            InternalUpdate(question, false);
        }

        /// <summary>
        /// Uses the question GUID as the ID, not the instance GUID, so all language forms of one
        /// question give the same ID. Language, status, flags and answer source are not carried
        /// over.
        /// </summary>
        public Question ToQuestion()
        {
            Question q = new Question(m_oGuid.ToString(), m_strQuestionText);
            q.CorrectResponseWeight = m_nCorrectResponseWeight;
            q.WrongResponseWeight = m_nWrongResponseWeight;
            q.MinLength = m_nMinLength;
            q.RegularExpression = m_strRegExp;
            return q;
        }

        /// <summary>
        /// The question GUID and all settings are copied in both modes; only a full update also
        /// takes the text, language and instance GUID.
        /// </summary>
        protected void InternalUpdate(SystemQuestion question, bool fullUpdate)
        {
            m_bRequired = question.Required;
            m_nAnswerSource = question.m_nAnswerSource;
            m_nCorrectResponseWeight = question.CorrectResponseWeight;
            m_nFlags = question.m_nFlags;
            m_nMinLength = question.m_nMinLength;
            m_nStatus = question.Status;
            m_nWrongResponseWeight = question.WrongResponseWeight;
            m_strAnswerAttribute = question.AnswerAttribute;
            m_strAsmFullName = question.m_strAsmFullName;
            m_oGuid = question.GUID;
            m_strRegExp = question.m_strRegExp;
            m_strTag = question.m_strTag;
            if (fullUpdate)
            {
                m_strQuestionText = question.QuestionText;
                m_strLanguage = question.m_strLanguage;
                m_oInstanceGUID = question.InstanceGUID;
            }
        }

        #region Property getters/setters
        public AnswerSource AnswerSource
        {
            get { return m_nAnswerSource; }
            set { m_nAnswerSource = value; }
        }

        public string AnswerAttribute
        {
            get { return m_strAnswerAttribute; }
            set { m_strAnswerAttribute = value; }
        }

        public string AsmFullName
        {
            get { return m_strAsmFullName; }
            set { m_strAsmFullName = value; }
        }

        public virtual int CorrectResponseWeight
        {
            get { return m_nCorrectResponseWeight; }
            set { m_nCorrectResponseWeight = value; }
        }

        /// <summary>
        /// Shares its field with AsmFullName, so setting either one changes both.
        /// </summary>
        public string ExternalValidator
        {
            get { return m_strAsmFullName; }
            set { m_strAsmFullName = value; }
        }

        /// <summary>
        /// Flags and Options read and write the same field.
        /// </summary>
        public virtual QuestionOptions Flags
        {
            get { return m_nFlags; }
            set { m_nFlags = value; }
        }

        public Guid GUID
        {
            get { return m_oGuid; }
            set { m_oGuid = value; }
        }

        public Guid InstanceGUID
        {
            get { return m_oInstanceGUID; }
            set { m_oInstanceGUID = value; }
        }

        public string Language
        {
            get { return m_strLanguage; }
            set { m_strLanguage = value; }
        }

        public int MinLength
        {
            get { return m_nMinLength; }
            set { m_nMinLength = value; }
        }

        public QuestionOptions Options
        {
            get { return m_nFlags; }
            set { m_nFlags = value; }
        }

        public string QuestionText
        {
            get { return m_strQuestionText; }
            set { m_strQuestionText = value; }
        }

        public string RegExp
        {
            get { return m_strRegExp; }
            set { m_strRegExp = value; }
        }

        public virtual bool Required
        {
            get { return m_bRequired; }
            set { m_bRequired = value; }
        }

        public QuestionStatus Status
        {
            get { return m_nStatus; }
            set { m_nStatus = value; }
        }

        public string Tag
        {
            get { return m_strTag; }
            set { m_strTag = value; }
        }

        public virtual int WrongResponseWeight
        {
            get { return m_nWrongResponseWeight; }
            set { m_nWrongResponseWeight = value; }
        }
        #endregion
    }
}
