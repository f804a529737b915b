/*
 * Serves Blazored.LocalStorage's browser calls from an in-memory dictionary, so tests can put in
 * or read back stored values directly. Two handlers, one for reads and one for writes and
 * removals, are registered on the bUnit JS interop and share the owner's Items.
 */
using Bunit;
using Microsoft.JSInterop.Infrastructure;

namespace veltaren.dk.BlazorUI.Tests.Helpers;

/// <summary>
/// Answers the browser's localStorage calls that Blazored.LocalStorage makes, from memory.
/// </summary>
public class LocalStorageInterop
{
    /// <summary>
    /// Values are kept as the raw text the library hands over, which is JSON, so a string put in
    /// here needs its own quotes.
    /// </summary>
    public Dictionary<string, string> Items { get; } = new();

    public LocalStorageInterop(BunitJSInterop jsInterop)
    {
        jsInterop.AddInvocationHandler(new Read(this));
        jsInterop.AddInvocationHandler(new Write(this));
    }

    /// <summary>
    /// The false argument marks the handler as not catch-all; a missing key reads back as null.
    /// </summary>
    private sealed class Read(LocalStorageInterop store) : JSRuntimeInvocationHandlerBase<string>(i => i.Identifier == "localStorage.getItem", false)
    {
        protected override Task<string> HandleAsync(JSRuntimeInvocation invocation) =>
            Task.FromResult(store.Items.GetValueOrDefault((string)invocation.Arguments[0]));
    }

    private sealed class Write(LocalStorageInterop store) : JSRuntimeInvocationHandlerBase<IJSVoidResult>(i => i.Identifier is "localStorage.setItem" or "localStorage.removeItem", false)
    {
        protected override Task<IJSVoidResult> HandleAsync(JSRuntimeInvocation invocation)
        {
            var key = (string)invocation.Arguments[0];
            if (invocation.Identifier == "localStorage.setItem")
                store.Items[key] = (string)invocation.Arguments[1];
            else
                store.Items.Remove(key);
            return Task.FromResult<IJSVoidResult>(null);
        }
    }
}
