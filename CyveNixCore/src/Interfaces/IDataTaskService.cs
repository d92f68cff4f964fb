/*
 * Local task store: asynchronous listing, synchronous insert, update and delete, and lookup by a
 * nullable id. The model Task is fully qualified because System.Threading.Tasks is also imported.
 */
using CyveNix.Core.Models.Tasks;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    public interface IDataTaskService:IDisposable {
        Task<List<CyveNix.Core.Models.Tasks.Task>> GetTasks();
        void Insert(CyveNix.Core.Models.Tasks.Task task);
        void Update(CyveNix.Core.Models.Tasks.Task task);
        void Delete(CyveNix.Core.Models.Tasks.Task task);
        CyveNix.Core.Models.Tasks.Task GetTask(int? taskId);
    }
}
