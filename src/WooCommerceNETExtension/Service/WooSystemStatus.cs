/*
 * Defines a tree of plain mutable data classes that together describe one site status report,
 * rooted at WooSystemStatus. The root holds environment, database, plugin, theme, settings,
 * security, page, post-type-count and lifecycle sections, each a class or list declared further
 * down. No type has methods, constructors or initializers, so every reference-typed property,
 * lists included, is null until something assigns it, while bool, int and double properties start
 * at false or zero. The database section nests twice: Database holds DatabaseTables, which splits
 * per-table entries into the Woocommerce and Other groups, each entry its own three-string class.
 */
using System.Collections.Generic;
namespace WooCommerceNETExtension.Service
{
    /// <summary>
    /// Root of the report. Nothing links its sections, so any of them may be null while the others
    /// are filled, and readers should null-check each section before walking into it.
    /// </summary>
    public class WooSystemStatus
    {
        /// <summary>
        /// Inside this namespace the name Environment binds to the class below, so code here that
        /// needs the runtime's environment class must write System.Environment in full.
        /// </summary>
        public Environment environment { get; set; }
        public Database database { get; set; }
        /// <summary>
        /// ActivePlugin and InactivePlugin carry identical properties but share no base type, so
        /// moving an entry between these two lists means building a new object and copying each
        /// field.
        /// </summary>
        public List<ActivePlugin> active_plugins { get; set; }
        public List<InactivePlugin> inactive_plugins { get; set; }
        /// <summary>
        /// A single object, not a list; its two inner lists hold the actual entries.
        /// </summary>
        public DropinsMuPlugins dropins_mu_plugins { get; set; }
        public Theme theme { get; set; }
        public Settings settings { get; set; }
        public Security security { get; set; }
        public List<Page> pages { get; set; }
        /// <summary>
        /// Each entry's count is a string, so totals across post types need parsing first.
        /// </summary>
        public List<PostTypeCount> post_type_counts { get; set; }
        public WcFacebookForWoocommerce wc_facebook_for_woocommerce { get; set; }
    }

    /// <summary>
    /// Environment mixes strings, bools and ints. Its bool and int properties are non-nullable, so
    /// a value that was never assigned reads as false or 0 and cannot be told apart from a real
    /// false or zero.
    /// </summary>
    public class Environment
    {
        public string home_url { get; set; }
        public string site_url { get; set; }
        public string version { get; set; }
        public string log_directory { get; set; }
        public bool log_directory_writable { get; set; }
        public string wp_version { get; set; }
        public bool wp_multisite { get; set; }
        /// <summary>
        /// Stored as int with no unit given in this code; int holds at most 2,147,483,647, so any
        /// larger figure has no room in this type.
        /// </summary>
        public int wp_memory_limit { get; set; }
        public bool wp_debug_mode { get; set; }
        public bool wp_cron { get; set; }
        public string language { get; set; }
        /// <summary>
        /// Typed object, so the runtime type is whatever was assigned; callers must test the type
        /// before use rather than assume a bool or a string.
        /// </summary>
        public object external_object_cache { get; set; }
        public string server_info { get; set; }
        public string php_version { get; set; }
        /// <summary>
        /// These three limits are ints without units in the code; compare them only with values
        /// known to use the same unit.
        /// </summary>
        public int php_post_max_size { get; set; }
        public int php_max_execution_time { get; set; }
        public int php_max_input_vars { get; set; }
        public string curl_version { get; set; }
        public bool suhosin_installed { get; set; }
        public int max_upload_size { get; set; }
        /// <summary>
        /// Two separate strings for the same subject; neither is parsed, so version comparisons
        /// must parse them first.
        /// </summary>
        public string mysql_version { get; set; }
        public string mysql_version_string { get; set; }
        public string default_timezone { get; set; }
        public bool fsockopen_or_curl_enabled { get; set; }
        public bool soapclient_enabled { get; set; }
        public bool domdocument_enabled { get; set; }
        public bool gzip_enabled { get; set; }
        public bool mbstring_enabled { get; set; }
        /// <summary>
        /// Each success flag is paired with a response string below it; nothing keeps a flag and
        /// its text consistent, so check both.
        /// </summary>
        public bool remote_post_successful { get; set; }
        public string remote_post_response { get; set; }
        public bool remote_get_successful { get; set; }
        public string remote_get_response { get; set; }
    }

    /// <summary>
    /// First of many classes with the same three string properties. Here data and index are
    /// strings, unlike the doubles in DatabaseSize, so adding per-table sizes requires parsing each
    /// value; engine is free text.
    /// </summary>
    public class Wpi5WoocommerceSessions
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    /// <summary>
    /// Same shape as the sessions class but a separate type with no shared interface, so code that
    /// treats all tables alike must name each class or go through reflection.
    /// </summary>
    public class Wpi5WoocommerceApiKeys
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceAttributeTaxonomies
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceDownloadableProductPermissions
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceOrderItems
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceOrderItemmeta
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceTaxRates
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceTaxRateLocations
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceShippingZones
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceShippingZoneLocations
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommerceShippingZoneMethods
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommercePaymentTokens
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WoocommercePaymentTokenmeta
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    /// <summary>
    /// Last of the fourteen classes referenced by the Woocommerce group below.
    /// </summary>
    public class Wpi5WoocommerceLog
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    /// <summary>
    /// Groups fourteen per-table entries, one property per table type. Adding a table here needs
    /// both a new three-string class and a new property, since the set of tables is fixed at
    /// compile time.
    /// </summary>
    public class Woocommerce
    {
        public Wpi5WoocommerceSessions wpi5_woocommerce_sessions { get; set; }
        public Wpi5WoocommerceApiKeys wpi5_woocommerce_api_keys { get; set; }
        public Wpi5WoocommerceAttributeTaxonomies wpi5_woocommerce_attribute_taxonomies { get; set; }
        public Wpi5WoocommerceDownloadableProductPermissions wpi5_woocommerce_downloadable_product_permissions { get; set; }
        public Wpi5WoocommerceOrderItems wpi5_woocommerce_order_items { get; set; }
        public Wpi5WoocommerceOrderItemmeta wpi5_woocommerce_order_itemmeta { get; set; }
        public Wpi5WoocommerceTaxRates wpi5_woocommerce_tax_rates { get; set; }
        public Wpi5WoocommerceTaxRateLocations wpi5_woocommerce_tax_rate_locations { get; set; }
        public Wpi5WoocommerceShippingZones wpi5_woocommerce_shipping_zones { get; set; }
        public Wpi5WoocommerceShippingZoneLocations wpi5_woocommerce_shipping_zone_locations { get; set; }
        public Wpi5WoocommerceShippingZoneMethods wpi5_woocommerce_shipping_zone_methods { get; set; }
        public Wpi5WoocommercePaymentTokens wpi5_woocommerce_payment_tokens { get; set; }
        public Wpi5WoocommercePaymentTokenmeta wpi5_woocommerce_payment_tokenmeta { get; set; }
        public Wpi5WoocommerceLog wpi5_woocommerce_log { get; set; }
    }

    /// <summary>
    /// First of the classes used by the Other group; the shape is again data, index and engine as
    /// strings.
    /// </summary>
    public class Wpi5ActionschedulerActions
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5ActionschedulerClaims
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5ActionschedulerGroups
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5ActionschedulerLogs
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    /// <summary>
    /// Each of these classes is referenced exactly once, from a property of Other.
    /// </summary>
    public class Wpi5Commentmeta
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5Comments
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5Links
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5MobileassistantAccounts
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5MobileassistantDevices
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5MobileassistantFailedLogin
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5MobileassistantPushSettings
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5MobileassistantSessionKeys
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5MobileassistantUsers
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    /// <summary>
    /// Same three-string shape; no value here is validated or converted.
    /// </summary>
    public class Wpi5Options
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5Postmeta
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5Posts
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5SbiInstagramFeedsPosts
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5SbiInstagramPosts
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5StockLog
    {
        /// <summary>
        /// As with its siblings, an entry whose table was absent stays null on the Other object
        /// rather than holding empty strings.
        /// </summary>
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5Termmeta
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5Terms
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5TermRelationships
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5TermTaxonomy
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5Usermeta
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5Users
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcAdminNotes
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcAdminNoteActions
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    /// <summary>
    /// Same three-string shape as every per-table class in this file.
    /// </summary>
    public class Wpi5WcCategoryLookup
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcCustomerLookup
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcDownloadLog
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcOrderCouponLookup
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcOrderProductLookup
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcOrderStats
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcOrderTaxLookup
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcProductMetaLookup
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcReservedStock
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcTaxRateClasses
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WcWebhooks
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    /// <summary>
    /// Same three-string shape; its property on Other uses the lower snake case form of the class
    /// name.
    /// </summary>
    public class Wpi5WdiFeeds
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5WdiThemes
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5YoastIndexable
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5YoastIndexableHierarchy
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5YoastMigrations
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5YoastPrimaryTerm
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5YoastSeoLinks
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    public class Wpi5YoastSeoMeta
    {
        public string data { get; set; }
        public string index { get; set; }
        public string engine { get; set; }
    }

    /// <summary>
    /// Holds forty-six per-table properties, each of a distinct class. Because tables are fixed
    /// properties rather than dictionary keys, a table name with no matching property has nowhere
    /// to go, and listing all tables means enumerating the properties one by one.
    /// </summary>
    public class Other
    {
        public Wpi5ActionschedulerActions wpi5_actionscheduler_actions { get; set; }
        public Wpi5ActionschedulerClaims wpi5_actionscheduler_claims { get; set; }
        public Wpi5ActionschedulerGroups wpi5_actionscheduler_groups { get; set; }
        public Wpi5ActionschedulerLogs wpi5_actionscheduler_logs { get; set; }
        public Wpi5Commentmeta wpi5_commentmeta { get; set; }
        public Wpi5Comments wpi5_comments { get; set; }
        public Wpi5Links wpi5_links { get; set; }
        public Wpi5MobileassistantAccounts wpi5_mobileassistant_accounts { get; set; }
        public Wpi5MobileassistantDevices wpi5_mobileassistant_devices { get; set; }
        public Wpi5MobileassistantFailedLogin wpi5_mobileassistant_failed_login { get; set; }
        public Wpi5MobileassistantPushSettings wpi5_mobileassistant_push_settings { get; set; }
        public Wpi5MobileassistantSessionKeys wpi5_mobileassistant_session_keys { get; set; }
        public Wpi5MobileassistantUsers wpi5_mobileassistant_users { get; set; }
        public Wpi5Options wpi5_options { get; set; }
        public Wpi5Postmeta wpi5_postmeta { get; set; }
        public Wpi5Posts wpi5_posts { get; set; }
        public Wpi5SbiInstagramFeedsPosts wpi5_sbi_instagram_feeds_posts { get; set; }
        public Wpi5SbiInstagramPosts wpi5_sbi_instagram_posts { get; set; }
        public Wpi5StockLog wpi5_stock_log { get; set; }
        public Wpi5Termmeta wpi5_termmeta { get; set; }
        public Wpi5Terms wpi5_terms { get; set; }
        public Wpi5TermRelationships wpi5_term_relationships { get; set; }
        public Wpi5TermTaxonomy wpi5_term_taxonomy { get; set; }
        public Wpi5Usermeta wpi5_usermeta { get; set; }
        public Wpi5Users wpi5_users { get; set; }
        public Wpi5WcAdminNotes wpi5_wc_admin_notes { get; set; }
        public Wpi5WcAdminNoteActions wpi5_wc_admin_note_actions { get; set; }
        public Wpi5WcCategoryLookup wpi5_wc_category_lookup { get; set; }
        public Wpi5WcCustomerLookup wpi5_wc_customer_lookup { get; set; }
        public Wpi5WcDownloadLog wpi5_wc_download_log { get; set; }
        public Wpi5WcOrderCouponLookup wpi5_wc_order_coupon_lookup { get; set; }
        public Wpi5WcOrderProductLookup wpi5_wc_order_product_lookup { get; set; }
        public Wpi5WcOrderStats wpi5_wc_order_stats { get; set; }
        public Wpi5WcOrderTaxLookup wpi5_wc_order_tax_lookup { get; set; }
        public Wpi5WcProductMetaLookup wpi5_wc_product_meta_lookup { get; set; }
        public Wpi5WcReservedStock wpi5_wc_reserved_stock { get; set; }
        public Wpi5WcTaxRateClasses wpi5_wc_tax_rate_classes { get; set; }
        public Wpi5WcWebhooks wpi5_wc_webhooks { get; set; }
        public Wpi5WdiFeeds wpi5_wdi_feeds { get; set; }
        public Wpi5WdiThemes wpi5_wdi_themes { get; set; }
        public Wpi5YoastIndexable wpi5_yoast_indexable { get; set; }
        public Wpi5YoastIndexableHierarchy wpi5_yoast_indexable_hierarchy { get; set; }
        public Wpi5YoastMigrations wpi5_yoast_migrations { get; set; }
        public Wpi5YoastPrimaryTerm wpi5_yoast_primary_term { get; set; }
        public Wpi5YoastSeoLinks wpi5_yoast_seo_links { get; set; }
        public Wpi5YoastSeoMeta wpi5_yoast_seo_meta { get; set; }
    }

    /// <summary>
    /// Splits the per-table entries into exactly two groups, woocommerce and other; either may be
    /// null independently.
    /// </summary>
    public class DatabaseTables
    {
        public Woocommerce woocommerce { get; set; }
        public Other other { get; set; }
    }

    /// <summary>
    /// Totals are doubles here, whereas each per-table entry stores data and index as strings, so a
    /// sum computed from the tables must parse those strings before it can be compared with these
    /// figures.
    /// </summary>
    public class DatabaseSize
    {
        public double data { get; set; }
        public double index { get; set; }
    }

    /// <summary>
    /// Three plain strings plus the two nested objects above; none of them is derived from the
    /// others.
    /// </summary>
    public class Database
    {
        public string wc_database_version { get; set; }
        public string database_prefix { get; set; }
        public string maxmind_geoip_database { get; set; }
        /// <summary>
        /// Entry point to the two table groups; null here means neither group is reachable.
        /// </summary>
        public DatabaseTables database_tables { get; set; }
        public DatabaseSize database_size { get; set; }
    }

    /// <summary>
    /// One entry per active plugin; all fields except network_activated are strings, so version and
    /// version_latest must be parsed before ordering.
    /// </summary>
    public class ActivePlugin
    {
        public string plugin { get; set; }
        public string name { get; set; }
        public string version { get; set; }
        /// <summary>
        /// Kept beside version as separate text; an update check compares the two after parsing,
        /// because ordinal string order puts "10.0" before "9.0".
        /// </summary>
        public string version_latest { get; set; }
        public string url { get; set; }
        public string author_name { get; set; }
        public string author_url { get; set; }
        /// <summary>
        /// Non-nullable, so an unassigned value reads as false.
        /// </summary>
        public bool network_activated { get; set; }
    }

    /// <summary>
    /// Identical fields to ActivePlugin; the two types are not interchangeable.
    /// </summary>
    public class InactivePlugin
    {
        public string plugin { get; set; }
        public string name { get; set; }
        public string version { get; set; }
        public string version_latest { get; set; }
        public string url { get; set; }
        public string author_name { get; set; }
        public string author_url { get; set; }
        public bool network_activated { get; set; }
    }

    /// <summary>
    /// Both lists hold object, so element types are unknown at compile time and each item must be
    /// type-tested before use.
    /// </summary>
    public class DropinsMuPlugins
    {
        public List<object> dropins { get; set; }
        public List<object> mu_plugins { get; set; }
    }

    /// <summary>
    /// One overridden template: file names it, version is the overriding copy and core_version the
    /// reference, both kept as strings.
    /// </summary>
    public class Override
    {
        public string file { get; set; }
        public string version { get; set; }
        /// <summary>
        /// Comparing with version needs parsing: string.CompareOrdinal("10.0", "9.0") is negative,
        /// since the first characters compare '1' against '9'.
        /// </summary>
        public string core_version { get; set; }
    }

    /// <summary>
    /// Parent fields sit alongside is_child_theme, but nothing ties them together, so they may hold
    /// values whether or not the flag is true.
    /// </summary>
    public class Theme
    {
        public string name { get; set; }
        public string version { get; set; }
        public string version_latest { get; set; }
        public string author_url { get; set; }
        public bool is_child_theme { get; set; }
        public bool has_woocommerce_support { get; set; }
        public bool has_woocommerce_file { get; set; }
        /// <summary>
        /// Independent of overrides; nothing computes this flag from the list below.
        /// </summary>
        public bool has_outdated_templates { get; set; }
        /// <summary>
        /// Null until assigned, so iterate only after a null check.
        /// </summary>
        public List<Override> overrides { get; set; }
        public string parent_name { get; set; }
        public string parent_version { get; set; }
        public string parent_version_latest { get; set; }
        public string parent_author_url { get; set; }
    }

    /// <summary>
    /// Four fixed string properties rather than a dictionary, so a fifth product kind would have no
    /// slot.
    /// </summary>
    public class Taxonomies
    {
        public string external { get; set; }
        public string grouped { get; set; }
        public string simple { get; set; }
        public string variable { get; set; }
    }

    /// <summary>
    /// Currency layout is split across several fields; the separators are strings rather than
    /// chars, so nothing limits them to a single character.
    /// </summary>
    public class Settings
    {
        public bool api_enabled { get; set; }
        public bool force_ssl { get; set; }
        public string currency { get; set; }
        public string currency_symbol { get; set; }
        public string currency_position { get; set; }
        public string thousand_separator { get; set; }
        public string decimal_separator { get; set; }
        /// <summary>
        /// An int with default 0 when unassigned, which reads the same as a real setting of zero
        /// decimals.
        /// </summary>
        public int number_of_decimals { get; set; }
        public bool geolocation_enabled { get; set; }
        /// <summary>
        /// Nested object that is null until assigned.
        /// </summary>
        public Taxonomies taxonomies { get; set; }
        /// <summary>
        /// Typed as string though the name reads like a flag, so test its text instead of treating
        /// it as bool.
        /// </summary>
        public string woocommerce_com_connected { get; set; }
    }

    /// <summary>
    /// Both flags default to false, so a missing section and a section reporting false look alike
    /// once the object exists.
    /// </summary>
    public class Security
    {
        public bool secure_connection { get; set; }
        public bool hide_errors { get; set; }
    }

    /// <summary>
    /// page_id is a string, so using it as a number requires parsing; the bool flags are
    /// independent and nothing forces page_exists to be true when page_visible is.
    /// </summary>
    public class Page
    {
        public string page_name { get; set; }
        public string page_id { get; set; }
        public bool page_set { get; set; }
        public bool page_exists { get; set; }
        public bool page_visible { get; set; }
        public string shortcode { get; set; }
        /// <summary>
        /// Paired with shortcode_present; a page is only consistent when a required shortcode is
        /// also present, and that check is left to the reader of these values.
        /// </summary>
        public bool shortcode_required { get; set; }
        public bool shortcode_present { get; set; }
    }

    /// <summary>
    /// count is a string, so int.Parse("42") yields 42 before any arithmetic; summing raw strings
    /// would concatenate, giving "42" + "8" = "428".
    /// </summary>
    public class PostTypeCount
    {
        public string type { get; set; }
        public string count { get; set; }
    }

    /// <summary>
    /// time is an int whose unit is not stated in this code; name and version are plain strings.
    /// </summary>
    public class LifecycleEvent
    {
        public string name { get; set; }
        public int time { get; set; }
        public string version { get; set; }
    }

    /// <summary>
    /// Holds one flag and a list of lifecycle events; the list is null until assigned and its order
    /// is whatever order it was filled in.
    /// </summary>
    public class WcFacebookForWoocommerce
    {
        public bool is_payment_gateway { get; set; }
        public List<LifecycleEvent> lifecycle_events { get; set; }
    }
}
