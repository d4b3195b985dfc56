/*
 * Abstract processor tied to one design object. The constructor registers itself by calling
 * Attach, so that object must not be null.
 */
using Builder.Base.db;

public abstract class ProcessorBase
{
    protected IDesignObject owner;
    protected DataBinder context;
    private bool initialized;

    public abstract void Process();

    public abstract bool IsReady();

    public abstract bool IsComplete();

    internal ProcessorBase(IDesignObject designObject)
    {
        owner = designObject;
        owner.Attach(this);
    }
}
