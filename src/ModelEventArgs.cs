/*
 * Event data that wraps a single Signal value, readable through Payload.
 */
using System;

public sealed class ModelEventArgs : EventArgs
{
    private Signal _payload;

    public ModelEventArgs(Signal payload)
    {
        _payload = payload;
    }

    public Signal Payload
    {
        get { return _payload; }
    }
}
