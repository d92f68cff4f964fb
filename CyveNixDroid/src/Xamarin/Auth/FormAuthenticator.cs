/*
 * Declares the field kinds a form authenticator offers and a delegate that asynchronously derives
 * a username from account properties.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Xamarin.Auth
{
	public enum FormAuthenticatorFieldType
	{
		PlainText,
		Email,
		Password
	}

	public delegate Task<string> GetUsernameAsyncFunc (IDictionary<string, string> accountProperties);
}
