/*
 * Declares a disposable contract for asynchronously reading and replacing a list of offline
 * Assistant records.
 */
using CyveNix.Core.Models.Persons;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyveNix.Core
{
    public interface IDataAssistantService : IDisposable
    {
        Task<List<Assistant>> GetOfflineAssistants();
        Task SetOfflineAssistants(List<Assistant> assistants);
    }
}
