/*
 * Renames files whose extension is ".rep" (in any letter case) on the document and each attachment
 * by appending ".txt". For example, "lab.REP" becomes "lab.rep.txt". The name is rebuilt from
 * Path.GetFileNameWithoutExtension, so any directory part is dropped and the ".rep" is written in
 * lower case. There are no null checks: Message, Document and Attachments must all be non-null, or
 * the methods throw.
 */
using FentaVo.eHealthBox.FentaVo.DTO;
using FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters.Setup;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers.Message_Interpreters;

public class RepFilesInterpreter : IEHealthMessageInterpreter<DaFentaVoSendMessageRequestMessage>,
    IEHealthMessageInterpreter<FentaVoHealthBoxFullMessageResponseMessage>
{
    public void Interpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
    {
        // Path.GetExtension includes the leading dot, so ".rep" is compared and "x.rep.bak" does
        // not match.
        if (string.Equals(System.IO.Path.GetExtension(aContext.Message.Document.Filename),
            ".rep", StringComparison.CurrentCultureIgnoreCase))
        {
            // "docs/x.Rep" becomes "x.rep.txt" because the directory part is dropped.
            var filenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(aContext.Message.Document.Filename);
            aContext.Message.Document.Filename = filenameWithoutExtension + ".rep.txt";
        }

        // A null Attachments array makes this foreach throw NullReferenceException.
        foreach (var attachment in aContext.Message.Attachments)
        {
            if (string.Equals(System.IO.Path.GetExtension(attachment.Filename), ".rep", StringComparison.CurrentCultureIgnoreCase))
            {
                var filenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(attachment.Filename);
                attachment.Filename = filenameWithoutExtension + ".rep.txt";
            }
        }
    }

    public bool HasToInterpret(EHealthMessageInterpretContext<DaFentaVoSendMessageRequestMessage> aContext)
    {
        // Collects candidate extensions from the document and the attachments, then tests them all
        // at once below.
        var extensions = new List<string>();
        var extension = System.IO.Path.GetExtension(aContext.Message.Document.Filename);
        // Path.GetExtension returns null only for a null filename and "" for a name without an
        // extension, so the list may contain empty strings.
        if (extension != null) extensions.Add(extension);

        foreach (var attachment in aContext.Message.Attachments)
        {
            // Only ".rep" attachment extensions are added here, while the response variant adds
            // every extension. The final Any filters for ".rep", so both variants return the same
            // answer.
            if (!string.Equals(System.IO.Path.GetExtension(attachment.Filename), ".rep", StringComparison.CurrentCultureIgnoreCase)) continue;
            extension = System.IO.Path.GetExtension(attachment.Filename);
            if (extension != null) extensions.Add(extension);
        }

        // Returns true when at least one of the collected extensions is ".rep", compared
        // case-insensitively.
        return extensions.Any(aX => aX.Equals(".rep", StringComparison.CurrentCultureIgnoreCase));
    }


    /// <summary>
    /// Same rename steps as the send-request overload, for received messages.
    /// </summary>
    public void Interpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
    {
        if (string.Equals(System.IO.Path.GetExtension(aContext.Message.Document.Filename),
            ".rep", StringComparison.CurrentCultureIgnoreCase))
        {
            var filenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(aContext.Message.Document.Filename);
            aContext.Message.Document.Filename = filenameWithoutExtension + ".rep.txt";
        }

        foreach (var attachment in aContext.Message.Attachments)
        {
            if (string.Equals(System.IO.Path.GetExtension(attachment.Filename), ".rep", StringComparison.CurrentCultureIgnoreCase))
            {
                var filenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(attachment.Filename);
                attachment.Filename = filenameWithoutExtension + ".rep.txt";
            }
        }
    }

    public bool HasToInterpret(EHealthMessageInterpretContext<FentaVoHealthBoxFullMessageResponseMessage> aContext)
    {
        var extensions = new List<string>();
        var extension = System.IO.Path.GetExtension(aContext.Message.Document.Filename);
        if (extension != null) extensions.Add(extension);

        foreach (var attachment in aContext.Message.Attachments)
        {
            // All attachment extensions are collected, and the Any below picks out ".rep".
            extension = System.IO.Path.GetExtension(attachment.Filename);
            if (extension != null) extensions.Add(extension);
        }

        return extensions.Any(aX => aX.Equals(".rep", StringComparison.CurrentCultureIgnoreCase));
    }
}
