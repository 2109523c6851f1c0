using UnityEngine;

public class letter_Data : MonoBehaviour
{

    //메시지 입력 번역은 영어로 부탁드립니다.
    public static string[,,] LETTER_MES = new string[,,]{
        //0번은 마왕 수밍 Surperior
        {{
        @"###.
이 성에서 지내면서 지켜야 할 것들이 많이 있다.
하나 하나 가르쳐 줄 테니 잊지 말도록.
뭐, 이해가 안 간다면 물어 봐도 좋다.
가령 길을 잃어버리거나 할 때
딱히 널 위해서 하는 소리는 아니다.
앞으로의 생활...
잘 부탁한다, 나도.",

        @"###.
불미스러운 사건에 대해 사과 한다.
네 얼굴의 상처는 무슨 일이 있어도 낫게 해주겠다.
네가 나 때문에 다치게 된 건 나도 무척이나 유감이다...
앞으로는 절대 이런 일, 없을 거다.
너는 내가 지.. (잉크로 찍찍 그어 지워놨다.)
..지금까지 본 여자 중에 제일 시끄러우니
또 기운 내서 소리 치도록.

PS. 너무 큰 소리는 안 된다.",

        @"###. 돌아와서 다행이다.
내가 많이 미숙해서 네가 많이 고생 했다는 것,
진심으로 잘 알고 있다.
앞으로는 네게 말 했던 것처럼
조금 씩이라도 말할 수 있도록 노력 하겠다.
너는 내게...
...진정으로 소중하기 때문이다.
...글로 쓰는 게, 말로 하는 것 보단 낫군.

PS. 하일 녀석에게는 징계를 주려다 말았다.",

        @"###.
드디어 너와 진정으로 부부가 되었다.
사실, 마신께 처음 이야기를 들었을 땐
황당한 이야기라고 생각했었다.
하지만 너를 처음 본 순간-,
그런 황당한 제안을 한 마신에게
진심으로 감사했다.
아까 말했던 것 처럼,나와 결혼해줘서 고맙다.
너와 살아가는 게-
무척이나 기대 되고 벅찬다.

PS. ....사랑해."}, 
        //영어
        {
        @"###.
There are rules you have to follow.
I'll teach you every bit of it, so don't forget.
Well, ask me again if you don't understand.
For example, when you're lost...
I'm not saying this because I care for you.
Good luck, and...
let's get along well together.",

        @"###.
I'm sorry for this unfortunate incident.
I'll do whatever it takes to heal
that scar on your face.
I'm also sorry that 
you got hurt because of me...
That won't happen again.
You're the only.. (crossed out with ink.)
..You're the noisiest girl I've ever seen,
so cheer up and be noisy again.

PS. Not too loud though.",

        @"###.
I'm glad you're back.
I know you're suffering a lot
because I lack a lot of experience.
But like I said, I'll try my best to
talk about it—— because,
you're... really precious to me.
...It's better to write you a letter
than telling you in person.

PS. I planned to punish Hael, 
but I took that back.",

        @"###.
We finally got married.
 I thought it was ridiculous when I first 
heard about it from the Demon King.
But when I first met you,
I really wanted to thank the Demon King.
Thank you for marrying me.
I can't wait to spend my life with you.

PS. ....I love you."
        },
        //영어
        {
        @"###.
There are rules you have to follow.
I'll teach you every bit of it, so don't forget.
Well, ask me again if you don't understand.
For example, when you're lost...
I'm not saying this because I care for you.
Good luck, and...
let's get along well together.",

        @"###.
I'm sorry for this unfortunate incident.
I'll do whatever it takes to heal
that scar on your face.
I'm also sorry that 
you got hurt because of me...
That won't happen again.
You're the only.. (crossed out with ink.)
..You're the noisiest girl I've ever seen,
so cheer up and be noisy again.

PS. Not too loud though.",

        @"###.
I'm glad you're back.
I know you're suffering a lot
because I lack a lot of experience.
But like I said, I'll try my best to
talk about it—— because,
you're... really precious to me.
...It's better to write you a letter
than telling you in person.

PS. I planned to punish Hael, 
but I took that back.",

        @"###.
We finally got married.
 I thought it was ridiculous when I first 
heard about it from the Demon King.
But when I first met you,
I really wanted to thank the Demon King.
Thank you for marrying me.
I can't wait to spend my life with you.

PS. ....I love you."
        }},
        
        //1번은 테스형 핸드 Hand
        {{
        @"### 님!
오시자마자 오해 받을 만한 일이 생기긴 했지만...
저 같은 녀석을 선택해 주셔서 감사합니다.
자신은 없지만,
### 님은 어쩐지 좋은 분 같아서-
잘 지내고 싶어요!
언제든 필요할 때 불러 주세요!
도움이 될지는 모르겠지만
최선을 다하겠습니다!",

        @"### 님!
오늘 제게 해주셨던 말,
정말 진심으로 감사하게 생각하고 있어요.
기특하다고 해야할지, 뭐라고 해야할지.
역시 정말 좋은 분이 맞는 것 같아요.
그리고 누누히 말씀 드리지만
### 님은 방해 되는 분이 아니세요.
오히려 힘이 된 달까.
저도 노력할게요!",

        @"### 님
편지를 쓰는 지금도
### 님이 저를 좋아하신다는게
사실은 잘 믿겨지지 않아요.
그만큼 제게는 꿈만 같아서...
당신에게 어울리는 존재가 될게요.
항상 곁에서 지켜봐주세요.
실망시키지 않겠습니다.
고맙고 또- 정말 좋아해요.

ps. 주무실 때, 엄청 귀여운 거 아세요?",

        @"### 님.
아니, 이제는 제... 부, 부끄럽네요.
처음, ### 님이 저를 선택했을 때
굉장히 놀랍고 자신 없었어요.
하지만 ### 님과 함께 있으면서 느꼈어요.
저도 무언가 달라 질 수 있다는 걸, 변할 수 있다는 걸요.
저와 함께 해주셔서, 결혼해주셔서, 사랑해주셔서-
고마워요. 그리고-

사랑해요."},
        //영어
        {
		@"Ms. ###!
Though, we had a misunderstanding 
when we first met, thank you
for choosing me.
I'm not that confident about this, 
but you seem like a good person-
I'd like to get close to you!
Call me over whenever you like!
I don't know if I'd be able to help,
but I'll try my best!",

        @"Ms. ###!
I really thank you 
for what you said to me today.
Should I say I was proud...?
You really are a good person.
And like I always say,
Ms. ### isn't a nuisance.
You give me strength.
I'll try harder, too!",

        @"Ms. ###.
Even at this very moment,
I still cannot believe that you like me.
It's as if I'm daydreaming...
I'll try harder next to you.
I won't let you down.
Thank you and-
I really like you.

ps. Did you know...?
You look really cute when you're asleep",

        @"Ms. ###.
No, I mean, ###... I'm b-blushing.
When you first chose me,
I was surprised and wasn't so confident.
But I realized when I stayed by you-
That I could change.
Thank you for staying with me,
marrying me, and loving me.
And-

I love you."},
        //영어
        {
		@"Ms. ###!
Though, we had a misunderstanding 
when we first met, thank you
for choosing me.
I'm not that confident about this, 
but you seem like a good person-
I'd like to get close to you!
Call me over whenever you like!
I don't know if I'd be able to help,
but I'll try my best!",

        @"Ms. ###!
I really thank you 
for what you said to me today.
Should I say I was proud...?
You really are a good person.
And like I always say,
Ms. ### isn't a nuisance.
You give me strength.
I'll try harder, too!",

        @"Ms. ###.
Even at this very moment,
I still cannot believe that you like me.
It's as if I'm daydreaming...
I'll try harder next to you.
I won't let you down.
Thank you and-
I really like you.

ps. Did you know...?
You look really cute when you're asleep",

        @"Ms. ###.
No, I mean, ###... I'm b-blushing.
When you first chose me,
I was surprised and wasn't so confident.
But I realized when I stayed by you-
That I could change.
Thank you for staying with me,
marrying me, and loving me.
And-

I love you."}},
        
        //2번은 헤이즈 도리스 너희들 힘내라
        {{
        @"
어이, 불청객.
이라고 하려면 화내겠지, ###?
말이야, 아저씨한테 쿠션이나 던지고.
걱정하지 말라고. 이 나이가 되면...
뭐, 편지에까지 이런 얘길 쓰면 안 좋아하겠지?
뭐 이런 이야긴 됐고
앞으로 잘 지내보자고.
너무 걱정하지마, 도와줄게.",

        @"어이, 사고뭉치.
너 임마, 일 벌리는데는
타고 난 재주가 있다? 그것도 아주.
뭐, 안 다쳤으면 된 거지.
네 방이 그렇게 새카맣게 탈 줄은 몰랐어.
뭐, 금방 복구해줄게.
귀찮게 되버렸네...
아무튼 또 도망갈 생각 하지마.
구해주러 가는 것도 귀찮다고.
물론... 구해줄 거지만.
뭐, 아무튼 이제 도망가지 말 것.
아저씨 놀라게 하지마.
알았지?",

        @"###.
너 말이야, 어쩐지 점점 실력이 느는 것 같은데?
뭔지는 말 안 할게.
했다가는 편지까지 던져 버릴 것 같다, 너.
근데 너 키스하고 나서 다리 풀리는거 말이야.
엄청 귀여운 거 알아?
뭐, 조금 더 흐늘흐늘 해져도 될 것 같지만.
프로포즈, 받아줘서 고마워.
좋아한다, 내 ###.",

        @"###.
어디서 먼저 키스하는 건 배워 온 거야?
잘 배웠어. 아저씨, 기쁘다.
아, 이제 정말 결혼한거야.
###. 실감 나? 나는 잘 모르겠어.
하지만 매일 아침 네가 옆에 있다는 거-
그건 정말 좋을 것 같아.
어쩌다가 이렇게 힘만 센 몬스터에게 빠져 버렸는지
알 수 없지만 ...농담이야, 임마.
세상에서 제일 예쁜 ###.

사랑해."},
        //영어
        {
		@"Oy, intruder-.
Uh, this would make you upset,
right? But come on, throwing
cushions at this old man?
When you come at this age——
Well, you'd probably don't want to read
this on a letter. Anyhow, let's work
it out together. No need
to worry. I'll help you out.",

        @"Hey, Ms. Troublemaker. You know,
you're talented in making troubles.
Big troubles. Well, it's all good
since you're okay. I never knew it'd
blaze your room. It'll be fixed in no time.
Though it's troublesome...
Anyhow, don't you run away again.
It's troublesome to rescue you every time.
Though of course...
I will go save you every time.
But please, try not to break
this old man's heart.. Got that?",

        @"###.
You know, you really seem to be improving.
Ah, I won't say what you're improving on.
I know you'd throw this letter away
if I wrote that here. But, do you know
how cute you are when your legs become
jelly after we kiss?
Well, I like how your
body wobbles, so don't mind doing it.
Thank you for accepting my
marriage proposal.
I love you, my ###.",

        @"###.
Hey, where did you learn to kiss so well?
This old man is so proud. Huh, we really
got married now. Can you believe it?
It doesn't feel so realistic to me, yet.
But to see you next to me every morning,
every time I wake up-... I'd really love that
Ah, since when did I fall for this monster?
...That was a joke, don't be mad, I'm sorry.
###.
The most beautiful girl in the world.

I love you."
        },
        //영어
        {
		@"Oy, intruder-.
Uh, this would make you upset,
right? But come on, throwing
cushions at this old man?
When you come at this age——
Well, you'd probably don't want to read
this on a letter. Anyhow, let's work
it out together. No need
to worry. I'll help you out.",

        @"Hey, Ms. Troublemaker. You know,
you're talented in making troubles.
Big troubles. Well, it's all good
since you're okay. I never knew it'd
blaze your room. It'll be fixed in no time.
Though it's troublesome...
Anyhow, don't you run away again.
It's troublesome to rescue you every time.
Though of course...
I will go save you every time.
But please, try not to break
this old man's heart.. Got that?",

        @"###.
You know, you really seem to be improving.
Ah, I won't say what you're improving on.
I know you'd throw this letter away
if I wrote that here. But, do you know
how cute you are when your legs become
jelly after we kiss?
Well, I like how your
body wobbles, so don't mind doing it.
Thank you for accepting my
marriage proposal.
I love you, my ###.",

        @"###.
Hey, where did you learn to kiss so well?
This old man is so proud. Huh, we really
got married now. Can you believe it?
It doesn't feel so realistic to me, yet.
But to see you next to me every morning,
every time I wake up-... I'd really love that
Ah, since when did I fall for this monster?
...That was a joke, don't be mad, I'm sorry.
###.
The most beautiful girl in the world.

I love you."
        }},

        //3번은 슈밍 린
        {{
        @"안녕, ###!!
어쩌다보니 슈밍이
###, 너를 선택하게 되었지만
딱히 불만이 있는 건 아니지?
산책도, 밥도,
###, 네가 원하는 건 다 해줄게!
그러니까 너무 걱정마.
난 ###, 널 정말 좋아하니까
우리 앞으로 잘 지내자.
알았지?",

        @"###.
오늘 피크닉 엄청 기대했었는데
어쩐지 이상한 일들이 많이 일어나 버렸네.
솔직히 슈밍은 잘 모르겠어, 강하다는 뜻.
하지만 ###,
네가 가르쳐 준다고 했으니까 약간은 기대하고 있어.
뭐... 사실 아직도 의심이 되지만
그래도 나는 ###, 좋아하니까-
한 번 믿어 보는거야.
피크닉은 다음에 또 가자!",

        @"###.
내 프로포즈에 웃어버리고 말이야
슈밍 왕 상처...!
는 농담이고, 사실 나도 그런 진지한 거 닭살 돋아.
내 프로포즈, 받아 줘서 고마워.
곧 결혼식이네.
드레스를 입은 너는 또 얼마나 예쁠까.
기대 된다, 너도 그래?
얼른 그 날이 왔으면 좋겠어.
정말 좋아해, ###.",

        @"###,
너는 내가 너의 구원이라고 했지만
네가 내 손을 잡아 줬으니까
어쩌면 우리는 서로의 구원이 아닐까.
너를 보면 항상 그런 생각을 해.
내 손을 잡아줘서 고마워.
그러니까―
앞으로도 계속 나와 함께 있어줘.

사랑해.
내 ###."},
        //영어
        {
		@"Heya, ###!
I somehow ended up choosing you,
but I hope you don't have any regrets.
Having a stroll together, eating together...
I'll do everything with you!
I really, really like you,
so lets be good friends, alright?",

        @"Heya, ###.
I was really looking forward to the picnic,
but too many strange things have
happened today.
To be honest, I'm not sure what it means to
be strong. But, since you told me you'll
teach me, I'm looking forward to it.
I still have my doubts,
but since I like you lots, I trust you.
We should go on a picnic again next time!",

        @"Meh, how could you laugh at my proposal?
I'm totally hurt...!! Haha, jokes.
I get really nervous and awkward
in such serious talks, too.
Anyways, thank you for accepting my
proposal. It's soon our wedding.
I wonder how pretty you would look
in a wedding dress. I'm so excited!
Are you excited as well?
I really hope the time goes fast.
I love you lots, ###!",

        @"Hey, ###.You told me I'm your guardian angel,
but since you held your hand out for me,
we might be each others' guardian angels.
Thank you so much for reaching out to me.
And please be with me forever.
###, I love you."
        },
        //영어
        {
		@"Heya, ###!
I somehow ended up choosing you,
but I hope you don't have any regrets.
Having a stroll together, eating together...
I'll do everything with you!
I really, really like you,
so lets be good friends, alright?",

        @"Heya, ###.
I was really looking forward to the picnic,
but too many strange things have
happened today.
To be honest, I'm not sure what it means to
be strong. But, since you told me you'll
teach me, I'm looking forward to it.
I still have my doubts,
but since I like you lots, I trust you.
We should go on a picnic again next time!",

        @"Meh, how could you laugh at my proposal?
I'm totally hurt...!! Haha, jokes.
I get really nervous and awkward
in such serious talks, too.
Anyways, thank you for accepting my
proposal. It's soon our wedding.
I wonder how pretty you would look
in a wedding dress. I'm so excited!
Are you excited as well?
I really hope the time goes fast.
I love you lots, ###!",

        @"Hey, ###.You told me I'm your guardian angel,
but since you held your hand out for me,
we might be each others' guardian angels.
Thank you so much for reaching out to me.
And please be with me forever.
###, I love you."
        }},
        
        //4번은 카드키너
        { {
        @"###.
그대 같은 아름다운 레이디의
선택을 받은 나는 행운아야.
잡아 먹지 않을테니 안심해.
앞으로 이 성에서 일어나는
모든 일은 내가 책임질게.
그러니 무서워 하지마. 알았지?
너를 위해 있을게.
하루 사이 많은 일이 일어나서
놀랐을 텐데 잘 자고, 좋은 꿈 꿔.",
        
        @"안녕, ###.
너에게 미안한 일 투성이인데
서커스도, 내 이야기를 들어준 것도 모두 고마워.
누군가에게 내 이야기를 한 건 처음이라 엄청 떨리고…
이제와서 생각해보니까 되게 쑥스럽다.
그래도 너에게 말할 수 있어서 다행이라고 생각해.
…너에게 담담해질 수 없을지도 모른다는 생각이 들어.
잘 자고, 좋은 꿈 꿔..",

        @"###.
내 프로포즈 괜찮았어?
도움을 받는 과정에서 생각과 달리 미움 받았네.
그래도 봐줄래?
널 위해서 엄청 공들여서 준비한거거든.
…###, 너는 어째서 그렇게 좋은 걸까?
왜 그렇게 좋은건지
이제 함께 하면서 알아가야지.
역시 너를 너무 좋아해.
정말로.",
        
        @"###.
결혼 축하해, 내 신부.
유부녀가 된 기분은 어때?
나는 조금 설레이고 많이 기뻐.
누군가에게 집착하거나 구속하지 않으려 했지만
너와 함께 있고 싶고, 너의 모든 걸 공유하고 싶어.
사랑이 부족하지 않게, 넘치지 않게
언제나 내 곁에서 함께 있어줘.
나의 신부.
사랑해."},
        //영어
        {
		@"Dear ###,
I'm lucky to be chosen by a beautiful
princess like you.
No need to be afraid. I won't bite.
From now on, I'll make sure you have a
pleasant stay in this castle.
So, relax and I'll be here for you.
It must have been a tiring day.
I hope you rest up, and have
a sweet dream, princess",
        
        @"Hello, ###.
There's so many things I want to apologize
to you, but thank you for the circus, and thank
you for being there for me.
It was my first time talking to someone about
myself, so I'm very nervous, and it makes me
blush a little. But, I'm happy that I was able to
talk to you about it.
I feel like it's no longer impossible for me to be
the tough guy when I'm with you. Anyways,
good night, and sweet dreams, beautiful...",

        @"Dear ###,
What did you think of the proposal?
Unfortunately, it didn't go exactly as I planned,
but could you at least give a second thought?
It really took a lot of time to prepare it for you.
###...
I wonder how I came to like you this
 much. I think I may have to spend more time
with you to find the answer.
###, you make my heart race.",
        
        @"Dear ###,
Congrats for becoming my bride.
I wonder how you feel. I feel
fluttered and I'm very happy right now.
I never planned to devote myself to one
girl, but now, I want to share the rest
of my life with you.
Please be there for me, my love,
and I love you."},
        //영어
        {
		@"Dear ###,
I'm lucky to be chosen by a beautiful
princess like you.
No need to be afraid. I won't bite.
From now on, I'll make sure you have a
pleasant stay in this castle.
So, relax and I'll be here for you.
It must have been a tiring day.
I hope you rest up, and have
a sweet dream, princess",
        
        @"Hello, ###.
There's so many things I want to apologize
to you, but thank you for the circus, and thank
you for being there for me.
It was my first time talking to someone about
myself, so I'm very nervous, and it makes me
blush a little. But, I'm happy that I was able to
talk to you about it.
I feel like it's no longer impossible for me to be
the tough guy when I'm with you. Anyways,
good night, and sweet dreams, beautiful...",

        @"Dear ###,
What did you think of the proposal?
Unfortunately, it didn't go exactly as I planned,
but could you at least give a second thought?
It really took a lot of time to prepare it for you.
###...
I wonder how I came to like you this
 much. I think I may have to spend more time
with you to find the answer.
###, you make my heart race.",
        
        @"Dear ###,
Congrats for becoming my bride.
I wonder how you feel. I feel
fluttered and I'm very happy right now.
I never planned to devote myself to one
girl, but now, I want to share the rest
of my life with you.
Please be there for me, my love,
and I love you."}},

        //5번은 릉에노아
        {{
        @"반갑습니다, ###!
란 입니다.
저를 선택해주셔서 음, 어, 감사합니다?
잘 모르겠습니다!
저 사실은 결혼의 정확한 의미도 모르고
여자를 어떻게 대해야 할지도 정확히 모릅니다!
하지만 ###,
그대와 있으면 어쩐지 뭐든 잘 될 것 같습니다!
앞으로도 건강하게,
재밌게! 보냈으면 좋겠습니다!",
        
        @"###.
저는 모르는 것이 많습니다.
어릴 적부터 공부 보다는 운동을 좋아했습니다.
그래서 ###, 
그대가 생각하기에 답답한 일이 많을 겁니다.
그래도 저, 노력하겠습니다.
###, 그대와 더 가까워지는 건 언제나 기쁩니다.
그 연애, 재밌게 했으면 좋겠습니다.
무엇보다 그게 ###,
그대를 기쁘게 했으면 좋겠습니다.
연애 합시다, 우리!",

        @"###.
아까 그대의 표정이 놀란 것 처럼 보였습니다.
뭔가 제가 놀라게 했습니까?
저는 그대에 대한 제 감정을 이야기한건데
음… 역시 어려운 일이 많습니다.
그보다 미안한 일이지만 당분간은 바쁠 것 같습니다.
결혼식 전 까지 얼굴을 자주 비출 수 없을 것 같습니다.
그래도 최대한 짬내서 보러 가겠습니다.
###.
우리의 결혼식, 저는 무척 기대 됩니다.
그대도 그렇습니까?
	…역시, ###, 그대와 함께 할 수 있어서 기쁩니다.",
        
        @"###.
드디어 결혼했습니다.
이제 결혼의 진짜 의미와 무엇보다.
그대의 진짜 의미를 배웠습니다.
그대의 모든 표정과 모든 목소리와 모든 행동이
제게는 소중합니다.
###.
제가 그대를 지키겠습니다.
###.
앞으로 계속 말할 겁니다.
사랑합니다.
…정말로 사랑합니다, 나의 ###."},
        //영어
        {
		@"Hey, I'm Ren.
Nice to meet you, ###!
So, uh... 
thank you for choosing me I guess?
Actually, I'm not sure.
I don't know how it really
means to marry someone, 
and I don't know how 
o treat a lady.
However, I feel like things will go well 
when you are with me!
Anyhow, we'll have lots of fun together!",
        
        @"Hey ###, there's so many things
I don't know. Since I was young,
I loved sports way more than studying. 
So, you may not get me sometimes. 
But, I'll still try hard, because I feel 
very happy to be with you.
I hope... 
we can have lots of fun while we date.
And most importantly, 
I want to make you smile.
###, be my girlfriend...!!",

        @"Hey ###,
you seemed startled earlier. Did I surprise you?
I was only trying to tell you
how I feel about you.
Hmm, I guess it's really not as easy as I thought.
Also, I'm sorry to say this, but I may become
quite busy until our wedding.
But, I'll try to make time to visit you.
I'm very excited about our wedding.
Do you feel the same, ###?
... Haha,
Anyways, I'm very happy to be with you.",
        
        @"Finally, we are married!
Now I know what it's like to get married,
and most importantly, I now understand you fully.
Everything about you, including your voice,
your feelings and expressions...
they're all important to me.
I'll be here to protect you, and from now on,
I'll continue saying this.
I love you.
I truly love you, ###."},
        //영어
        {
		@"Hey, I'm Ren.
Nice to meet you, ###!
So, uh... 
thank you for choosing me I guess?
Actually, I'm not sure.
I don't know how it really
means to marry someone, 
and I don't know how 
o treat a lady.
However, I feel like things will go well 
when you are with me!
Anyhow, we'll have lots of fun together!",
        
        @"Hey ###, there's so many things
I don't know. Since I was young,
I loved sports way more than studying. 
So, you may not get me sometimes. 
But, I'll still try hard, because I feel 
very happy to be with you.
I hope... 
we can have lots of fun while we date.
And most importantly, 
I want to make you smile.
###, be my girlfriend...!!",

        @"Hey ###,
you seemed startled earlier. Did I surprise you?
I was only trying to tell you
how I feel about you.
Hmm, I guess it's really not as easy as I thought.
Also, I'm sorry to say this, but I may become
quite busy until our wedding.
But, I'll try to make time to visit you.
I'm very excited about our wedding.
Do you feel the same, ###?
... Haha,
Anyways, I'm very happy to be with you.",
        
        @"Finally, we are married!
Now I know what it's like to get married,
and most importantly, I now understand you fully.
Everything about you, including your voice,
your feelings and expressions...
they're all important to me.
I'll be here to protect you, and from now on,
I'll continue saying this.
I love you.
I truly love you, ###."}
        },

	////////////
	//여기서부터 양산형_ 미사용
////////////

        {{
        @"안녕하세요, ### 님.
저기저… 어…
코르네 밀턴… 서쪽의 마왕 입니다…
음…
제가 여성은 곤란하다 보니
앞으로 답답한 일이 많으실 수도 있겠지만
그래도 잘, 잘 부탁 드려요…!
아, 그리고 하엘 드 하엘은 이틀에 한 번만 물을 주시면 됩니다.",
        
        @"###님, 몸은 괜찮으신가요?
저 때문에 너무 고생하셔서 죄송스럽습니다.
최근엔 잘 자고 있습니다…
### 님 덕분에요…
절 위한 선물, 정말 감사 드립니다.
늘 잠이 들기 전엔 ### 님이 생각납니다.
항상 감사합니다.
…
…좋은 꿈 꾸시길 기도하겠습니다.",

        @"### 님, 오늘의 산책은 어떠셨나요.
저는 무척이나 즐거웠습니다.
누군가에게 저의 이야기를 하는 것은 거의 처음이라
두서 없이 말하고, 정신없이 설명드린 것 같습니다.
### 님에겐 어째서인지 우는 모습도 자주 보여 드리고…
부끄럽습니다.
그래도 저 ### 님에게 제 이야기를 말해서 기뻐요
### 님이라면 말해도 된다고, 그렇게 생각했습니다.
아, ### 님의 비밀은 뭘까요?
들을 날을 기다리고 있겠습니다.",
        
        @"사랑하는 ### 님.
드디어 ### 님과 결혼하게 되었네요.
다른 누군가와 결혼이라니…
평생에 걸쳐 이뤄질 수 없는 일이라고 생각했는데
당신이란 기적이 저를 여러번 바꾸네요.
제게 노력 해주셔서,
제게 다가와주셔서,
제게, 제 옆에, 존재해주셔서
온 영혼을 다해 감사합니다.
사랑합니다, 나의 ###."},
        //영어
        {
		@"Dear ###,

I, uh... this is...
Cornell Milton... Lord of the West.
Uhmm... You see, I'm poor with females,
so you may experience some frustration..
But, I'll try my best...!
Oh, and you only need to water
the Hael de Hael once every other day.",
        
        @"Ms. ###, how are you feeling?
I'm so sorry for troubling you...
I'm having good night's sleep lately,
thanks to you, Ms. ###...
Thank you very much for the gift.
I always think of you before I fall asleep.
Thank you, Ms. ###.
......
...I pray for you to have a sweet dream.",

        @"Ms. ###, how did you
like the stroll? I enjoyed it very much.
Though I feel like I rambled out of turn
to explain myself..
You know, it was my first time telling this
to anyone. And, oh, why did I cry so much
in front of you? ...I'm so embarrassed.
But I'm glad that I told you about myself.
I had this feeling that I can trust you.
Oh, what would Ms. ###'s
 secret be? I'm looking forward for
the day to hear it.",
        
        @"My lovely ###.
I'm finally married to you.
Me-, getting married-...
I never thought I would ever get married.
But a miracle named ###
has changed my life completely.
Thank you for coming to me,
and thank you for trying your best for me.
Thank you, with all my life and soul,
for being with me.

I love you, my dear ###."},
        //영어
        {
		@"Dear ###,

I, uh... this is...
Cornell Milton... Lord of the West.
Uhmm... You see, I'm poor with females,
so you may experience some frustration..
But, I'll try my best...!
Oh, and you only need to water
the Hael de Hael once every other day.",
        
        @"Ms. ###, how are you feeling?
I'm so sorry for troubling you...
I'm having good night's sleep lately,
thanks to you, Ms. ###...
Thank you very much for the gift.
I always think of you before I fall asleep.
Thank you, Ms. ###.
......
...I pray for you to have a sweet dream.",

        @"Ms. ###, how did you
like the stroll? I enjoyed it very much.
Though I feel like I rambled out of turn
to explain myself..
You know, it was my first time telling this
to anyone. And, oh, why did I cry so much
in front of you? ...I'm so embarrassed.
But I'm glad that I told you about myself.
I had this feeling that I can trust you.
Oh, what would Ms. ###'s
 secret be? I'm looking forward for
the day to hear it.",
        
        @"My lovely ###.
I'm finally married to you.
Me-, getting married-...
I never thought I would ever get married.
But a miracle named ###
has changed my life completely.
Thank you for coming to me,
and thank you for trying your best for me.
Thank you, with all my life and soul,
for being with me.

I love you, my dear ###."}},
        
        //7번은 도트 몰라
        {{
        @"###.
내 집무실에 오기 싫다는 이야기는 들었다.
…
준비는 잘 되고 있나?
다른 성의…
…
아니다.
앞으로 너와 얼마나 더 지내게 될지는 모르겠지만
어쨌든 그 동안은 잘 부탁 한다.
…
…업무 외의 문서는 처음 작성해서
뭘 써야 할지 모르겠군.",

        @"너, 몸은 괜찮은가?
열이 떨어지지 않아서 걱정했다.
…응, 걱정했다.
내가 너를 몰아 세운 것 같다.
나는 왜 이렇게…
아니다. 편지에 우울한 내용만 적을 수는 없지.
앞으로는 열이 있으면 바로 말해라.
너의 건강이 걱정이다.
…나는
왜 이렇게 네가 걱정되는건지…",

        @"지난밤 급작스럽게 벌어진 일은 사과한다.
그러려고 한 건 아니었다.
하지만…
…
아침에 눈을 뜨니 네가 있었던 건, 그건
그건 정말로…
내가 생각한 것보다 훨씬 행복하더군.
…응, 행복하더군.
고맙다, ###.
이 모든 감정을 가르쳐주어서.
",
        
        @"###.
드디어 너와 결혼을 했다는게 믿겨지지 않아.
항상 이 날이 오길 기다렸다.
항상 너와
맺어지기를 기다리고 또 기다렸다.
###.
내게 와줘서, 나를 선택해줘서,
내 세계가 되어주어서
고맙고…
…
사랑한다.
영원히."},
        
        //영어
        {
		@"###,
I heard that you didn't want
to visit my office.
......
How is the preparation going?
At the other castles-...
......
You may forget that.
I'm hoping to work things out well
as long as you're staying here.
....I don't know what else to write
on a letter...",

        @"###, are you feeling well?
I was worried that your fever won't drop.
...Yes, I was worried.
I feel bad for making you feel pressured.
Why am I so-... Nevermind.
I should stop writing dark things here.
Tell me right away if you aren't
feeling well...I-..
Why am I so worried about you...?",

        @"I apologize for what happened last night.
I didn't mean to do it. But...
......
When I saw you next to me-,
as soon as I opened my eyes...
That-.. That made me feel happy,
more than I could ever imagine.
...Yes, I was happy.
Thank you, ###.
For teaching me all these feelings.",
        
        @"###.
It's hard to believe that I am finally,
truly married to you. I've always
been waiting for this day to come.
I waited to be with you as your man.
I've waited, and waited for this day.
###, thank you...
for choosing me, for coming to me,
and becoming my world...
......
I love you.
Forever."
        },
        //영어
        {
		@"###,
I heard that you didn't want
to visit my office.
......
How is the preparation going?
At the other castles-...
......
You may forget that.
I'm hoping to work things out well
as long as you're staying here.
....I don't know what else to write
on a letter...",

        @"###, are you feeling well?
I was worried that your fever won't drop.
...Yes, I was worried.
I feel bad for making you feel pressured.
Why am I so-... Nevermind.
I should stop writing dark things here.
Tell me right away if you aren't
feeling well...I-..
Why am I so worried about you...?",

        @"I apologize for what happened last night.
I didn't mean to do it. But...
......
When I saw you next to me-,
as soon as I opened my eyes...
That-.. That made me feel happy,
more than I could ever imagine.
...Yes, I was happy.
Thank you, ###.
For teaching me all these feelings.",
        
        @"###.
It's hard to believe that I am finally,
truly married to you. I've always
been waiting for this day to come.
I waited to be with you as your man.
I've waited, and waited for this day.
###, thank you...
for choosing me, for coming to me,
and becoming my world...
......
I love you.
Forever."
        }}
    };
    
    
    
    
    //메시지 제목 입력 번역은 영어로 부탁드립니다.
    public static string[,,] LETTER_TITLE = new string[,,]{
        //0번은 마왕 수밍 Surperior
        {{"###. 이 성에서 지내면서 지켜야 할", "###. 불미스러운 사건에 대해 사과 한다.", "###. 돌아와서 다행이다.", "###. 드디어 너와 진정으로 부부가 되었다."},
        //영어
        {"###. There are rules you have to follow", "###. I'm sorry for this unfortunate incident.", "###. I'm glad you're back.", "###. We finally got married."},
        //영어
        {"###. There are rules you have to follow", "###. I'm sorry for this unfortunate incident.", "###. I'm glad you're back.", "###. We finally got married."}
        },
        
        //1번은 테스형 핸드 Hand
        {{"### 님! 오시자마자 오해 받을 만한 일이", "### 님! 오늘 제게 해주셨던 말, 정말 진심으로", "### 님. 사실 이 편지를 쓰는 지금도", "### 님. 아니, 이제는 제..."},
        //영어
        {"Ms. ###! Though, we had a misunderstanding", "Ms. ###! I really thank you for what you said", "Ms. ###. Even at this very moment", "Ms. ###. No, I mean..."},
        //영어
        {"Ms. ###! Though, we had a misunderstanding", "Ms. ###! I really thank you for what you said", "Ms. ###. Even at this very moment", "Ms. ###. No, I mean..."}
        },
        
        //2번은 헤이즈 도리스 너희들 힘내라
        {{"어이, 불청객.", "야, 사고 뭉치.", "###. 너 말이야, 어쩐지 점점 실력이", "###. 어디서 먼저 키스하는 건 배워"},
        //영어
        {"Oy, intruder-.", "Hey, Ms. Troublemaker.", "###. You know, you really seem to be improving", "###. Hey, where did you learn to kiss"},
        //영어
        {"Oy, intruder-.", "Hey, Ms. Troublemaker.", "###. You know, you really seem to be improving", "###. Hey, where did you learn to kiss"}
        },
        
        //3번은 슈밍 린
        {{"안녕, ### !!", "###. 오늘 피크닉 엄청 기대했었는데", "###. 내 프로포즈에 웃어버리고 말이야", "### 너는 내가 내민 손이 구원이라고 했지만"},
        //영어
        {"Heya, ### !!", "I was really looking forward to the picnic.", "Meh, how could you laugh at my proposal?", "###, You told me I'm your guardian angel"},
        //영어
        {"Heya, ### !!", "I was really looking forward to the picnic.", "Meh, how could you laugh at my proposal?", "###, You told me I'm your guardian angel"}
        },
        
        //4번은 카드키너
        { {"###. 그대 같은 아름다운 레이디의", "안녕, ###. 너에게 미안한 일 투성이인데", "###. 내 프로포즈 괜찮았어?", "###. 결혼 축하해, 내 신부."},
        //영어
        {"I'm lucky to be chosen by a beautiful princess", "There's so many things I want to apologize", " ###, what did you think of the proposal?", "Congrats for becoming my bride, ###"},
        //영어
        {"I'm lucky to be chosen by a beautiful princess", "There's so many things I want to apologize", " ###, what did you think of the proposal?", "Congrats for becoming my bride, ###"}
        },
        
        //5번은 릉에노아
        {{"반갑습니다, ###", "###. 저는 모르는 것이 많습니다", "###. 아까전에 그대의 표정이", "###. 드디어 결혼했습니다"},
        //영어
        {"Hey, I'm Ren. Nice to meet you.", "There's so many things I don't know", "Hey ###, you seemed startled earlier.", "Finally, we are married, ###!"},
        //영어
        {"Hey, I'm Ren. Nice to meet you.", "There's so many things I don't know", "Hey ###, you seemed startled earlier.", "Finally, we are married, ###!"}
        },
	////////////
	//여기서부터 양산형_ 미사용
////////////

        {{"안녕하세요, ### 님.", "###님, 몸은 괜찮으신가요?", "### 님, 오늘의 산책은 어떠셨나요.", "사랑하는 ### 님. "},
        //영어
        {"Dear ###", "Ms. ###, how are you feeling?", "Ms. ###, how did you like the stroll?", "My lovely ###."},
        //영어
        {"Dear ###", "Ms. ###, how are you feeling?", "Ms. ###, how did you like the stroll?", "My lovely ###."}},
        
        //7번은 도트 몰라
        {{"###. 내 집무실에 오기 싫다는 이야기는 들었다.", "너, 몸은 괜찮은가?", "지난밤 급작스럽게 벌어진 일은 사과한다.", "###. 드디어 너와 결혼을 했다는게 믿겨지지 않아."},
        //영어
        {"###. I heard that you didn't want to visit my office.", "###, are you feeling well?", "I apologize for what happened last night.", "###. It's hard to believe that I am finally,"},
        //영어
        {"###. I heard that you didn't want to visit my office.", "###, are you feeling well?", "I apologize for what happened last night.", "###. It's hard to believe that I am finally,"}
        }
    };
}
