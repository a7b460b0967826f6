/*
 * Internal string keys, grouped by channel or service, that name connection strings, keys, phone
 * numbers, queues and template prefixes; the public ContactMethod enum follows.
 */
namespace Eldatec.Platform.Contracts.Gcs;

/// <summary>
/// Internal, so the keys are visible only inside this assembly.
/// </summary>
internal static class Glossary
{
    public static class Cosmos
    {
        public const string Connection = "gcs.connection.cosmos";
    }

    public static class Email
    {
        public const string Name = "email";
        /// <summary>
        /// Same key as Sms.Connection, so both channels read one connection setting.
        /// </summary>
        public const string Connection = "gcs.connection.communicationservices";
    }

    public static class Gem
    {
        /// <summary>
        /// Keys in Gem and Key start with gem while the rest start with gcs.
        /// </summary>
        public const string Connection = "gem.connection.servicebus";
        public const string Queue = "gem.name.servicebus.queue.raw";
    }

    public static class Eldatec
    {
        /// <summary>
        /// Template values here and in the other groups end with a dot.
        /// </summary>
        public const string Template = "Eldatec.";
    }

    public static class Key
    {
        public const string Authentication = "gem.key.authentication";
    }

    public static class Queue
    {
        public const string Connection = "gcs.connection.storagequeue";
    }

    public static class SendGrid
    {
        public const string Key = "gcs.key.sendgrid";
        public const string Template = "SendGrid.";
    }

    public static class Sms
    {
        public const string Name = "sms";
        public const string Connection = "gcs.connection.communicationservices";
        public const string Phone = "gcs.phone.azure";
    }

    public static class Textmunication
    {
        public const string Key = "gcs.key.textmunication";
        public const string Url = "gcs.url.textmunication";
        public const string Phone = "gcs.phone.textmunication";
        public const string Template = "Textmunication.";
    }
}

/// <summary>
/// Numbering starts at 1, so default(0) is not a named member.
/// </summary>
public enum ContactMethod
{
    Email = 1,
    Sms = 2,
    Call = 3,
    Slack = 4
}
