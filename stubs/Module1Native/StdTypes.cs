// Stand-in declarations for the C++ standard library types (32-bit layouts) the part uses through pointers.

namespace std
{
    internal struct StringValue { }
    internal struct WideCharAllocator { }
    internal struct WideString { }
    internal struct _Bool_struct { }
    internal struct _Container_base0 { }
    internal struct _Nonscalar_ptr_iterator_tag { }
    internal struct aaq { }
    internal struct aav { }
    internal struct aax { }
    internal struct aay { }
    internal struct aaz { }
    internal struct abb { }
    internal struct abc { }
    internal struct abd { }
    internal struct abg { }
    internal struct abh { }
    internal struct abi { }
    internal struct abj
    {
        /// <summary>
        /// Only the three link fields are declared here, as 32-bit ints, and the same holds for
        /// every other _Node in this file. The standard library's tree node in the MSVC layout also
        /// stores a color byte, an is-nil byte and the element value after _Right. So the size of
        /// this struct, and any offset past _Right, say nothing about a real node.
        /// </summary>
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct abk { }
    internal struct abl { }
    internal struct abn { }
    internal struct acq { }
    internal struct acw { }
    internal struct acz { }
    internal struct adb { }
    internal struct adc { }
    internal struct adf { }
    internal struct adh { }
    internal struct adk { }
    internal struct adl { }
    internal struct adm
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct adn { }
    internal struct adp { }
    internal struct adq
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct adt
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct adu { }
    internal struct adw { }
    internal struct adx { }
    internal struct ady { }
    internal struct aex { }
    internal struct afc { }
    internal struct afe { }
    internal struct afg { }
    internal struct afk { }
    internal struct afl { }
    internal struct afm { }
    internal struct afn
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct afo { }
    internal struct afq { }
    internal struct afr
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct afu { }
    internal struct afv { }
    internal struct agt { }
    internal struct agu { }
    internal struct agv { }
    internal struct agx { }
    internal struct agy
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct agz { }
    internal struct ahq { }
    internal struct ahs { }
    internal struct ahu { }
    internal struct ahw { }
    internal struct aia { }
    internal struct aib { }
    internal struct aic { }
    internal struct aid
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct aie { }
    internal struct aig { }
    internal struct aih
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct aik { }
    internal struct ail { }
    internal struct ajb { }
    internal struct ajd { }
    internal struct ajf { }
    internal struct ajh { }
    internal struct ajk { }
    internal struct ajl { }
    internal struct ajn
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct ajo { }
    internal struct ajq { }
    internal struct ajr
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct aju { }
    internal struct ajv { }
    internal struct akk { }
    internal struct akm { }
    internal struct ako { }
    internal struct akq { }
    internal struct akt { }
    internal struct aku { }
    internal struct akw
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct akx { }
    internal struct akz { }
    internal struct ala
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct ald { }
    internal struct ale { }
    internal struct alt { }
    internal struct alv { }
    internal struct alx { }
    internal struct alz { }
    internal struct amc { }
    internal struct amd { }
    internal struct amf
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct amg { }
    internal struct ami { }
    internal struct amj
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct amm { }
    internal struct amn { }
    internal struct anc { }
    internal struct anf { }
    internal struct anh { }
    internal struct anj { }
    internal struct anm { }
    internal struct ann { }
    internal struct anp
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct anq { }
    internal struct ans { }
    internal struct ant
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct anw { }
    internal struct anx { }
    internal struct aom { }
    internal struct aoo { }
    internal struct aoq { }
    internal struct aos { }
    internal struct aov { }
    internal struct aow { }
    internal struct aoy
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct aoz { }
    internal struct apb { }
    internal struct apc
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct apf { }
    internal struct apg { }
    internal struct apv { }
    internal struct apx { }
    internal struct apz { }
    internal struct aqb { }
    internal struct aqe { }
    internal struct aqf { }
    internal struct aqh
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct aqi { }
    internal struct aqk { }
    internal struct aql
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct aqo { }
    internal struct aqp { }
    internal struct are { }
    internal struct arg { }
    internal struct ari { }
    internal struct ark { }
    internal struct arn { }
    internal struct aro { }
    internal struct arq
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct arr { }
    internal struct art { }
    internal struct aru
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct arx { }
    internal struct ary { }
    internal struct asp { }
    internal struct asr { }
    internal struct ast { }
    internal struct asv { }
    internal struct asy { }
    internal struct asz { }
    internal struct atb
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct atc { }
    internal struct ate { }
    internal struct atf
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct ati { }
    internal struct atj { }
    internal struct aty { }
    internal struct aub { }
    internal struct aud { }
    internal struct auf { }
    internal struct auh { }
    internal struct aui { }
    internal struct auk { }
    internal struct aum { }
    internal struct auo { }
    internal struct aup { }
    internal struct auq { }
    internal struct aut { }
    internal struct auu { }
    internal struct aux { }
    internal struct auy { }
    internal struct ava
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct avb { }
    internal struct avd { }
    internal struct ave
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct avf { }
    internal struct avg { }
    internal struct avh
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct avi { }
    internal struct avk { }
    internal struct avl
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct avq { }
    internal struct avr { }
    internal struct avs { }
    internal struct avt { }
    internal struct awq { }
    internal struct aws { }
    internal struct awu { }
    internal struct aww { }
    internal struct awz { }
    internal struct axb
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct axc { }
    internal struct axe { }
    internal struct axf
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct axi { }
    internal struct axj { }
    internal struct bdc { }
    internal struct bdg { }
    internal struct bdi { }
    internal struct bdk { }
    internal struct bdo { }
    internal struct bdr { }
    internal struct bdt { }
    internal struct bdu { }
    internal struct bdv
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct bdw { }
    internal struct bdy { }
    internal struct bdz
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct bed { }
    internal struct bee { }
    internal struct bel { }
    internal struct bep
    {
        internal int _Ptr;
    }
    internal struct beq { }
    internal struct bes { }
    internal struct beu { }
    internal struct bev { }
    internal struct bf { }
    internal struct bfo { }
    internal struct bfq { }
    internal struct bfs { }
    internal struct bft { }
    internal struct bfu { }
    internal struct bfx { }
    internal struct bfy { }
    internal struct bga
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct bgb { }
    internal struct bgd { }
    internal struct bge
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct bgh { }
    internal struct bgi { }
    internal struct bhv { }
    internal struct bhw { }
    internal struct bhx { }
    internal struct bhy { }
    internal struct biw { }
    internal struct bs { }
    internal struct bt { }
    internal struct bw { }
    internal struct cf { }
    internal struct cl { }
    internal struct cm { }
    internal struct cr { }
    internal struct cv { }
    internal struct cw { }
    internal struct di { }
    internal struct dy { }
    internal struct eb { }
    internal struct ei { }
    internal struct er { }
    internal struct eu { }
    internal struct mc { }
    internal struct me { }
    internal struct mg { }
    internal struct mh { }
    internal struct mi { }
    internal struct mm { }
    internal struct mn { }
    internal struct mo { }
    internal struct mp { }
    internal struct mt { }
    internal struct mw { }
    internal struct mx { }
    internal struct my { }
    internal struct mz { }
    internal struct nb { }
    internal struct nd { }
    internal struct ne
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct ng { }
    internal struct nh
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct nj { }
    internal struct nk
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct nl { }
    internal struct nm
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct nn { }
    internal struct no { }
    internal struct np
    {
        internal struct _Node { internal int _Left, _Parent, _Right; }
    }
    internal struct nq { }
    internal struct nr { }
    internal struct ns { }
    internal struct nz { }
    internal struct oe { }
    internal struct of { }
    internal struct og { }
    internal struct oi { }
    internal struct oq { }
    internal struct os { }
    internal struct ov { }
    internal struct ox { }
    internal struct oz { }
    internal struct pa { }
    internal struct pb { }
    internal struct pi { }
    internal struct qn { }
}
