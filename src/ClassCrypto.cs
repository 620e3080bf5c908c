/*
 * Plain data holders with public get/set properties and no behavior of their own. AppFile groups
 * settings with a list of UserCrypto coin/name/address entries. LtcTx, Vout and VoutZchain hold
 * records keyed by a hash or index, with nested output or script objects. The same kind of
 * quantity is typed differently across classes (long, string, double, decimal), so values moved
 * between them need explicit conversion.
 */
using System.Collections.Generic;

namespace Print_Delivery_Order
{
    public class AppPayCoin
    {
        public string coin { get; set; }
        public string name { get; set; }
    }

    public class AppFile
    {
        public string instruction { get; set; }
        public string threshold { get; set; }
        public string email { get; set; }
        /// <summary>
        /// No initializer, so this list is null until something assigns it.
        /// </summary>
        public List<UserCrypto> userCrypto { get; set; }
    }

    public class UserCrypto
    {
        public string coin { get; set; }
        public string name { get; set; }
        public string address { get; set; }
    }

    public class LtcTx
    {
        public string hash { get; set; }
        public string received { get; set; }
        /// <summary>
        /// Also null unless assigned, so callers must check before iterating.
        /// </summary>
        public List<Outputs> outputs { get; set; }
    }

    public class Outputs
    {
        /// <summary>
        /// Whole-number long, unlike Vout.value (string) and VoutZchain.value (double).
        /// </summary>
        public long value { get; set; }
        public string script { get; set; }
        public string spent_by { get; set; }
        public List<string> addresses { get; set; }
        public string script_type { get; set; }
    }

    public class SearchResultETH
    {
        public int block_id { get; set; }
        public string transaction_hash { get; set; }
        public string index { get; set; }
        public string time { get; set; }
        public string sender { get; set; }
        public string recipient { get; set; }
        public long value { get; set; }
        /// <summary>
        /// A decimal beside the long value above; this class performs no conversion between the
        /// two.
        /// </summary>
        public decimal value_usd { get; set; }
        public bool transferred { get; set; }
    }

    public class Threshold
    {
        public string station { get; set; }
        public string time { get; set; }
        public string action { get; set; }
        public string coin { get; set; }
        public string address { get; set; }
        public decimal amount { get; set; }
        /// <summary>
        /// A decimal, while AppFile.threshold is a string, so comparing the two requires parsing.
        /// </summary>
        public decimal newThreshold { get; set; }
    }

    public class Vout
    {
        /// <summary>
        /// Kept as text, so arithmetic on it needs parsing first.
        /// </summary>
        public string value { get; set; }
        public long n { get; set; }
        public ScriptPubKey scriptPubKey { get; set; }
        public string spentTxId { get; set; }
        public string spentIndex { get; set; }
        public string spentHeight { get; set; }
    }

    public class VoutZchain
    {
        public int n { get; set; }
        public ScriptPubKeyZchain scriptPubKey { get; set; }
        public double value { get; set; }
        /// <summary>
        /// Nothing here keeps valueZat consistent with the double value; each is set independently.
        /// </summary>
        public long valueZat { get; set; }
    }

    public class ScriptPubKey
    {
        public string hex { get; set; }
        public string asm { get; set; }
        public List<string> addresses { get; set; }
        public string type { get; set; }
    }

    public class ScriptPubKeyZchain
    {
        public string asm { get; set; }
        public string hex { get; set; }
        public int reqSigs { get; set; }
        public string type { get; set; }
        public List<string> addresses { get; set; }
    }

    public class SearchResultDOGE
    {
        public int block_id { get; set; }
        public string hash { get; set; }
        public string time { get; set; }
        /// <summary>
        /// A signed long, so a decrease can be held as a negative number.
        /// </summary>
        public long balance_change { get; set; }
    }
}
