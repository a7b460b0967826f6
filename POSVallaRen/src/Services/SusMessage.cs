/*
 * Builds pipe-joined field strings for outgoing messages and parses replies that start with
 * MSGTYPE and a message name. The builder keeps fields in the order they were added and emits only
 * their values. The parser splits the rest of a reply into labelled elements, each ended by '!',
 * with its label and values separated by '|'.
 */
namespace POS.VallaRen.Services;

using System;
using System.Collections.Generic;
using System.Linq;

internal record SusMessageElementKeyValuePair()
{
  public string Label { get; init; }
  public string Value { get; init; }
}

public class SusMessageElementBuilder()
{
  readonly List<SusMessageElementKeyValuePair> Pairs = new List<SusMessageElementKeyValuePair>();
  public SusMessageElementBuilder AddField(string label, string value)
  {
    Pairs.Add(new SusMessageElementKeyValuePair(){Label = label, Value = value});
    return this;
  }

  public string Build()
  {
    // Labels are never emitted, and null values become empty fields, so fields "A", null, "B" give
    // "A||B".
    return String.Join("|", Pairs.Select(pair => pair.Value ?? string.Empty));
  }
}

public record SusResponseMessageElement(string label, List<string> values);

public record SusResponseMessage(List<SusResponseMessageElement> elements);


public class SusMessageParser
{
  public SusMessageParser()
  {
  }

  public SusResponseMessage Parse(string message, string expectedMessageName)
  {

    // MSGTYPE value|value|value!value|value
    if (message.Substring(0, 7) != "MSGTYPE")
    {
      throw new Exception("Invalid message format");
    }

    // One separator character is taken to sit at index 7, so the name starts at index 8; a message
    // too short for either Substring throws ArgumentOutOfRangeException.
    if (message.Substring(8, expectedMessageName.Length) != expectedMessageName)
    {
      throw new Exception(
        $"Sorry, we were unable to send the order to the POS system. The POS system returned an unexpected message: {message}");
    }

    var responseMessage = message.Substring(8 + expectedMessageName.Length);

    var currentToken = string.Empty;
    var results = new List<SusResponseMessageElement>();
    SusResponseMessageElement? currentElement = null;

    // Example: "L|1|2!" yields element L with values 1 and 2, because the first '|' turns the
    // token into the label, the next adds 1, and '!' adds the pending 2 and closes the element.
    foreach (var currentCharacter in responseMessage)
    {
      if (currentCharacter == '!')
      {
        // A '!' with no open element, as after text holding no '|', discards its token.
        if (currentElement is not null)
        {
          currentElement.values.Add(currentToken);
          results.Add(currentElement);
          currentElement = null;
        }

        currentToken = string.Empty;
      }
      else if (currentCharacter == '|')
      {
        if (currentElement is null)
        {
          currentElement = new SusResponseMessageElement(currentToken, new List<string>());
        }
        else
        {
          currentElement.values.Add(currentToken);
        }

        currentToken = string.Empty;
      }
      else
      {
        currentToken += currentCharacter;
      }
    }

    // Text after the last '!' is dropped, so an element left unterminated is not returned.
    return new SusResponseMessage(results);
  }
}
