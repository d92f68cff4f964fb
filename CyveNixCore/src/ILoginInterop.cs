/*
 * A synchronous login call, and a check of whether login has happened.
 */
using System;


namespace CyveNix.Core
{
    public interface ILoginInterop
    {
        Boolean Login();
        Boolean IsLoggedIn();
    }
}
