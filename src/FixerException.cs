/*
 * Carries messages meant to reach the user directly.
 */
using System;

namespace WebSecurityIssueFixer {
	public class FixerException : Exception {
		public FixerException(string message)
			: base(message) {
		}
	}
}
