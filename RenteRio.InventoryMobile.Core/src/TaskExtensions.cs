using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Lets a task run on without being awaited; a fault it ends with is observed here, so it
        /// is not raised again as an unobserved task exception.
        /// </summary>
        public static void Forget(this Task task)
        {
            task.ContinueWith(t => _ = t.Exception, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
