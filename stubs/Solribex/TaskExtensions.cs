// Stand-in for the maker's core library (Solribex): awaits a task back on the caller's synchronization context.
using System.Runtime.CompilerServices;

namespace Solribex;

public static class TaskExtensions
{
    public static ConfiguredTaskAwaitable WithSync(this Task tarefa) => tarefa.ConfigureAwait(true);

    public static ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> tarefa) => tarefa.ConfigureAwait(true);
}
