/*
 * Walks a distinguished name downward from a root, one component at a time. SetDirectoryRoot must
 * run first: it finds the root in the full DN and makes it current. Each NextNode then prepends
 * the next component to the left, keeping the previous DN as ParentDN.
 */
using System;

namespace AdamExtension
{
    public class DNWalker
    {
        string m_szDN;
        string m_szCurrentDN;
        string m_szParentDN;
        int m_nIndex;

        public DNWalker(string szDN)
        {
            m_szDN = szDN;
        }

        public string CN
        {
            get
            {
                int nPos = m_szCurrentDN.IndexOf(',');

                // Skips commas escaped by a backslash, so they stay inside the component.
                for (; nPos > 0 && m_szCurrentDN[nPos - 1] == '\\'; nPos = m_szCurrentDN.IndexOf(',', nPos + 1))
                {
                }
                return nPos < 0 ? m_szCurrentDN : m_szCurrentDN.Substring(0, nPos);
            }
        }

        public string ParentDN
        {
            get
            {
                return m_szParentDN;
            }
        }

        public string CurrentDN
        {
            get
            {
                return m_szCurrentDN;
            }
        }

        public string ObjectType
        {
            get
            {
                string szType = m_szCurrentDN.Split(new char[] { '=' })[0];
                switch (szType.ToLower())
                {
                    case "c":
                        return "country";
                    case "dc":
                        return "domainDNS";
                    case "l":
                        return "locality";
                    case "o":
                        return "organization";
                    case "ou":
                        return "organizationalUnit";
                }
                throw new Exception("Unknown naming attribute: " + szType);
            }
        }

        public bool SetDirectoryRoot(string szRootDN)
        {
            // The match ignores case; m_nIndex marks where the current DN starts in the full DN.
            m_nIndex = m_szDN.ToLower().IndexOf(szRootDN.ToLower());
            m_szCurrentDN = szRootDN;
            return (m_nIndex >= 0);
        }

        public bool NextNode()

        {
            int nNextPos;

            if (m_nIndex <= 0)
            {
                return false; ;
            }
            m_szParentDN = m_szCurrentDN;

            // Starts two before the index to skip the comma ahead of the current DN. In
            // "ou=a,ou=b,dc=x" with root "dc=x" (index 10), the search from 8 finds the comma at
            // 4, so the current DN becomes "ou=b,dc=x".
            for (nNextPos = m_nIndex - 2; ; )
            {
                nNextPos = m_szDN.LastIndexOf(',', nNextPos);

                if (nNextPos <= 0 || m_szDN[nNextPos - 1] != '\\')
                {
                    break;
                }
                nNextPos--;
            }
            // When no comma remains, LastIndexOf gives -1, so the index becomes 0 and the current
            // DN is the whole DN.
            m_nIndex = nNextPos + 1;
            m_szCurrentDN = m_szDN.Substring(m_nIndex);
            return true;
        }
    }
}
