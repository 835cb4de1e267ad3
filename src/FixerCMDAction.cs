/*
 * Holds one cleanup step: a display name and its command text.
 */
using System;

namespace WebSecurityIssueFixer
{
    public class FixerCMDAction
    {
        public String name;
        public String action;
    }
}
