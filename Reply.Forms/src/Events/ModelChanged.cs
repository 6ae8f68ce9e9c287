/*
 * Handler signature carrying the sending view model and a BaseModel as its argument.
 */
using Reply.Forms.Models;

namespace Reply.Forms.Events
{
    public delegate void ModelChangedEventHandler(BaseViewModel sender, BaseModel args);
}
