namespace MoviePod.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting that has not been assigned since it was loaded as an empty value,
            // which reads back as "" instead of its value, so every setting is assigned before saving.
            SettingsSaving += delegate
            {
                foreach (global::System.Configuration.SettingsProperty property in Properties)
                    this[property.Name] = this[property.Name];
            };
        }
    }
}
